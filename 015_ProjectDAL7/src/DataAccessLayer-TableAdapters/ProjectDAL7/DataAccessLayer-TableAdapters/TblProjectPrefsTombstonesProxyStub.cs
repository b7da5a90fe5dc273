/*
 * Transport wrapper for one tombstone entity, following the same pattern as the prefs stub:
 * properties pass through to the entity, the key is always sent, DeletedPK and DeletedDate are
 * subject to column filtering, and the row state, change list and extra columns travel so the
 * receiver can restore tracking. No collection stub is defined here.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("TblProjectPrefsTombstonesProxyStub")]
	public class TblProjectPrefsTombstonesProxyStub 
	{
		/// <summary>
		/// entity and theEntity are always set together here; theEntity is the base-typed view that
		/// the row-state and column-filter code use.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public TblProjectPrefsTombstones entity;

		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly = false; 

		public TblProjectPrefsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new TblProjectPrefsTombstones();
		}
		
		public TblProjectPrefsTombstonesProxyStub(TblProjectPrefsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public TblProjectPrefsTombstonesProxyStub(TblProjectPrefsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator TblProjectPrefsTombstones(TblProjectPrefsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		public System.Type GetEntityType()
		{
			return typeof(TblProjectPrefsTombstones);
		}

		
		/// <summary>
		/// Always sent; once the row is deleted it is read from the original column value so the
		/// key still reaches the receiver.
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.entity.GetOriginalColumnValue(TblProjectPrefsTombstonesMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}
			
		/// <summary>
		/// Goes through IncludeColumn: null when dirtyColumnsOnly is set and this column is not
		/// listed as modified, or when the row is deleted without that flag.
		/// </summary>
		public System.Guid? DeletedPK
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK))
					return this.Entity.DeletedPK;
				else
					return default(System.Guid?);
			}
			set { this.Entity.DeletedPK = value; }
		}
			
		public System.DateTime? DeletedDate
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate))
					return this.Entity.DeletedDate;
				else
					return default(System.DateTime?);
			}
			set { this.Entity.DeletedDate = value; }
		}
			

		/// <summary>
		/// String form of the row state, for example "Added"; assigning it on the receiving side
		/// resets tracking through TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<String> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Adds to the current change list instead of replacing it.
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
				Dictionary<string, object> lis = this.Entity.GetExtraColumns();
				DictionaryEntry[] de = new DictionaryEntry[lis.Count];
				int ctr = 0;

				foreach(var keypair in lis)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = keypair.Key;
					entry.Value = keypair.Value;
					de[ctr] = entry;
					ctr++;
				}

				return de; 
			}
			set 
			{ 
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();

				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((String)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(extraColumns); 
			}
		}

		/// <summary>
		/// Creates an empty tombstone if none is held and keeps theEntity pointing to the same
		/// object.
		/// </summary>
		[XmlIgnore]
		public TblProjectPrefsTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
                    this.theEntity = this.entity = new TblProjectPrefsTombstones();
                }
				
				return this.entity;
			}
			set{ this.theEntity = this.entity = value; }
		}

		protected string TheRowState
		{
			get { return this.theEntity.es.RowState.ToString(); }
			set
			{
				// AcceptChanges runs first in every recognised case so only the requested state
				// remains; any unrecognised string changes nothing.
				switch(value)
				{
					case "Unchanged":
					{
						this.theEntity.AcceptChanges();
					}
					break;

					case "Added":
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}
					break;

					case "Modified":
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
					}
					break;

					case "Deleted":
					{
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
					}
					break;
					
					default:
						break;
				}
			}
		}

		/// <summary>
		/// In dirty-columns mode, true only for names in ModifiedColumns, even on a deleted row;
		/// otherwise true for any column unless the row is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool success = false;

			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
				{
				    success = this.theEntity.es.ModifiedColumns.Contains(columnName);
				}
			}
			else if(this.theEntity.es.IsDeleted == false) // Not Deleted
			{
				success = true;
			}

			return success;
		}
    }
}
