/*
 * Wraps one tombstone entity in a form the XML and binary serializers can carry, exposing its
 * columns, row state, modified-column list and extra columns as public properties. The fields
 * entity and theEntity always point to the same object, and every constructor and setter assigns
 * both together. Column getters ask IncludeColumn whether to emit a value and return null when a
 * column is excluded. On the receiving side, the esRowState setter restores the entity's row
 * state. Extra columns are flattened into a DictionaryEntry array because XmlSerializer cannot
 * write a Dictionary.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("SalesMasterDataTombstonesProxyStub")]
	public class SalesMasterDataTombstonesProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Parameterless constructor that XmlSerializer needs to create an instance before it
		/// assigns properties.
		/// </summary>
		public SalesMasterDataTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SalesMasterDataTombstones();
		}
		
		public SalesMasterDataTombstonesProxyStub(SalesMasterDataTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public SalesMasterDataTombstonesProxyStub(SalesMasterDataTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		
		#endregion
		
		#region Operators
		
		public static implicit operator SalesMasterDataTombstones(SalesMasterDataTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		#endregion

		[NonSerialized] [XmlIgnore] [CLSCompliant(false)] public SalesMasterDataTombstones entity;
		[NonSerialized] [XmlIgnore] [CLSCompliant(false)] protected esEntity theEntity;
		/// <summary>
		/// Not serialized, so a deserialized stub has this false and IncludeColumn falls back to
		/// the deleted-row check.
		/// </summary>
		[NonSerialized] [XmlIgnore] protected bool dirtyColumnsOnly;
		public Type GetEntityType()
		{
			return typeof(SalesMasterDataTombstones);
		}

		#region Bridge Properties
		
		public Nullable<System.Guid> Id
		{
			get
			{
				// A deleted entity's current values cannot be relied on, so the key is read from
				// the original ID value. Id skips IncludeColumn, so the key is present even when
				// other columns are filtered out.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id;
				}
			}
			set { this.Entity.Id = value; }
		}
		
		public Nullable<System.Guid> DeletedPK
		{
			get
			{
				// With dirtyColumnsOnly true and ModifiedColumns holding only "DeletedDate", this
				// returns null while DeletedDate returns its value.
				if (!this.IncludeColumn("DeletedPK"))
					return null;
				else
					return this.Entity.DeletedPK;
			}
			set { this.Entity.DeletedPK = value; }
		}
		
		public Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (!this.IncludeColumn("DeletedDate"))
					return null;
				else
					return this.Entity.DeletedDate;
			}
			set { this.Entity.DeletedDate = value; }
		}
		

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
				// Appends rather than replaces, so values received during deserialization add to
				// whatever list the entity already holds.
				this.Entity.es.ModifiedColumns.AddRange(value);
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
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type=typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> d = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] de = new System.Collections.DictionaryEntry[d.Count];
				
				int i = 0;
				System.Collections.DictionaryEntry entry;
				foreach(KeyValuePair<string,object> kvp in d)
				{
					entry = new System.Collections.DictionaryEntry();
					entry.Key = kvp.Key;
					entry.Value = kvp.Value;
					de[i] = entry;
					i += 1;
				}
				return de;
			}
			set
			{
				// Dictionary.Add throws if two entries carry the same key.
				Dictionary<string, object> extraCols = new Dictionary<string, object>();
				
				int total = value.Length;
				for(int i = 0; i < total; i++)
				{
					extraCols.Add((string)(value[i].Key), value[i].Value);				
				}
				this.Entity.SetExtraColumns(extraCols);
			}
		}
		#endregion

		#region Entity Property
		[XmlIgnore]
		public SalesMasterDataTombstones Entity
		{
			get
			{
				// Lazily creates an entity so that property setters running during deserialization
				// always have a target.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SalesMasterDataTombstones();
				}
					
				return this.entity; 
			}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
		
		#region TheXXX Properties
		
		protected string TheRowState 
		{
			get 
			{
				return this.theEntity.es.RowState.ToString();
			}
			set 
			{
				// Each branch first calls AcceptChanges to clear the current state and then
				// applies the requested one. For example, "Modified" accepts the changes and then
				// sets RowState to Modified. An unrecognised string leaves the entity unchanged.
				if (value == esDataRowState.Unchanged.ToString())
				{
					this.theEntity.AcceptChanges();
				}
				else if (value == esDataRowState.Added.ToString())
				{
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = esDataRowState.Added;
				}
				else if (value == esDataRowState.Modified.ToString())
				{
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = esDataRowState.Modified;
				}
				else if (value == esDataRowState.Deleted.ToString())
				{
					this.theEntity.AcceptChanges();
					this.theEntity.MarkAsDeleted();
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// When dirtyColumnsOnly is true, a column is included only if it is in ModifiedColumns.
		/// Otherwise every column is included unless the entity is deleted, so a deleted row sends
		/// only its Id.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool retVal = false;
			
			if (dirtyColumnsOnly)
			{
				if ((this.theEntity.es.ModifiedColumns != null) && (this.theEntity.es.ModifiedColumns.Contains(columnName)))
				{
					retVal = true;
				}  
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				retVal = true;
			}
			
			return retVal;
		}
		#endregion
		
	}
}
