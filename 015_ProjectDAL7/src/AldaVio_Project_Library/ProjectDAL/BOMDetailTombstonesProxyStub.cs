/*
 * Wraps one BOMDetailTombstones entity as a serializable stub whose properties mirror its columns,
 * its row state, its modified column names and its extra columns. The entity itself is not
 * serialized: each setter writes straight into it, and Entity creates a blank one when none is
 * attached. With dirtyColumnsOnly set, DeletedPK and DeletedDate read as null unless they are
 * named in ModifiedColumns. Id always reads through, and uses the original value for a deleted
 * row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="BOMDetailTombstonesProxyStub")]
	public class BOMDetailTombstonesProxyStub
	{
		#region Member Variables
		
		/// <summary>
		/// entity and theEntity always refer to the same object, because every constructor and the
		/// Entity setter assign both; theEntity is the base-typed view used by TheRowState and
		/// IncludeColumn.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public BOMDetailTombstones entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;

		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		#endregion



		#region Constructors
		public BOMDetailTombstonesProxyStub()
		{
			this.theEntity = this.entity = new BOMDetailTombstones();
		}
		
		public BOMDetailTombstonesProxyStub(BOMDetailTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public BOMDetailTombstonesProxyStub(BOMDetailTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion

		#region Conversions

		public static implicit operator AldaVio.ProjectFile.DAL.BOMDetailTombstones(AldaVio.ProjectFile.DAL.BOMDetailTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		#endregion
		
		public Type GetEntityType()
		{
			return typeof(AldaVio.ProjectFile.DAL.BOMDetailTombstones);
		}

		#region Properties

		public System.Guid? Id
		{
			get
			{
				// For a deleted row the key is read from the original value of column "ID", so the
				// stub still identifies the removed row.
				if(this.Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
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

		public System.Guid? DeletedPK
		{
			get
			{
				return IncludeColumn("DeletedPK") ? this.Entity.DeletedPK : default(System.Guid?);
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}

		public System.DateTime? DeletedDate
		{
			get
			{
				return IncludeColumn("DeletedDate") ? this.Entity.DeletedDate : default(System.DateTime?);
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}


		/// <summary>
		/// Travels as the esDataRowState name; setting it on the receiving side restores the state
		/// through TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			// Appends to the entity's existing list instead of replacing it.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns 
		{ 
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// Extra columns are sent as a DictionaryEntry array under this name because XmlSerializer
		/// cannot handle a Dictionary, which is why esExtraColumns is XmlIgnore'd.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{ 
			get 
			{
				var dict = this.Entity.GetExtraColumns();
				var entries = new DictionaryEntry[dict.Count];
				int i = 0;

				foreach (var kv in dict)
				{ 
					var entry = new DictionaryEntry();
					entry.Key = kv.Key;
					entry.Value = kv.Value;
					entries[i] = entry;
					i++;
				}
					
				return entries; 
			}
			set 
			{
				var dict = new Dictionary<string,object>();
				
				for (var i = 0; i < value.Length; i++)
				{ 
					dict.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(dict);
			}

		}
		#endregion


		#region Private Methods
        
		[XmlIgnore]
		public BOMDetailTombstones Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new BOMDetailTombstones();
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
				// Each case first calls AcceptChanges to reset the row to Unchanged, then forces
				// the target state; for example, "Deleted" accepts the row and then marks it
				// deleted. An unknown string leaves the state untouched.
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
					default:
						break;
				}
			}
		}
        
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if ModifiedColumns names it, and a null
		/// list counts as none. Otherwise every column is included unless the row is deleted, so a
		/// deleted row sends only its Id.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						includeColumn = true;
					}
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted) 
					includeColumn = true;
			}
			
			return includeColumn;
		}
		

		#endregion

	}
}
