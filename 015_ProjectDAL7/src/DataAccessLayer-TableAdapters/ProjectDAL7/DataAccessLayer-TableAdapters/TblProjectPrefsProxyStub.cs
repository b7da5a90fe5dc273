using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("TblProjectPrefsProxyStub")]
	public class TblProjectPrefsProxyStub 
	{
		/// <summary>
		/// Every constructor and setter in this class assigns entity and theEntity together, so
		/// both name the same object; theEntity is the base-typed handle that TheRowState and
		/// IncludeColumn work through.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public TblProjectPrefs entity;

		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity;
		/// <summary>
		/// When true, a filtered property getter returns its value only if the entity lists that
		/// column as modified, which trims the payload to the changed columns.
		/// </summary>
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly = false; 

		public TblProjectPrefsProxyStub()
		{
			this.theEntity = this.entity = new TblProjectPrefs();
		}
		
		public TblProjectPrefsProxyStub(TblProjectPrefs obj)
		{
			this.theEntity = this.entity = obj;
		}

		public TblProjectPrefsProxyStub(TblProjectPrefs obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Lets a received stub be used wherever a TblProjectPrefs is expected; it goes through
		/// Entity, so a stub whose entity field is null gets a new empty entity.
		/// </summary>
		public static implicit operator TblProjectPrefs(TblProjectPrefsProxyStub entity)
		{
			return entity.Entity;
		}

		public System.Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}

		
		/// <summary>
		/// The key skips IncludeColumn, so it is sent even in dirty-columns mode; for a deleted row
		/// it reads the original column value instead of the current property.
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.entity.GetOriginalColumnValue(TblProjectPrefsMetadata.ColumnNames.Id);
				else
					return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}
			
		/// <summary>
		/// Filtered like every column except Id and SSMATimeStamp: with dirtyColumnsOnly set and
		/// ModifiedColumns holding only "UsePinouts", this returns the stored value while
		/// SysPinDelim returns null; without that flag it returns null only for a deleted row.
		/// </summary>
		public System.Boolean? UsePinouts
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.UsePinouts))
					return this.Entity.UsePinouts;
				else
					return default(System.Boolean?);
			}
			set { this.Entity.UsePinouts = value; }
		}
			
		public System.String PinoutConflictMode
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode))
					return this.Entity.PinoutConflictMode;
				else
					return null;
			}
			set { this.Entity.PinoutConflictMode = value; }
		}
			
		public System.Boolean? NetlistOnOpen
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen))
					return this.Entity.NetlistOnOpen;
				else
					return default(System.Boolean?);
			}
			set { this.Entity.NetlistOnOpen = value; }
		}
			
		public System.Boolean? NetlistOnSave
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave))
					return this.Entity.NetlistOnSave;
				else
					return default(System.Boolean?);
			}
			set { this.Entity.NetlistOnSave = value; }
		}
			
		public System.String SysNameDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysNameDelim))
					return this.Entity.SysNameDelim;
				else
					return null;
			}
			set { this.Entity.SysNameDelim = value; }
		}
			
		public System.String SysLocationDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim))
					return this.Entity.SysLocationDelim;
				else
					return null;
			}
			set { this.Entity.SysLocationDelim = value; }
		}
			
		public System.String SysLocSlotDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim))
					return this.Entity.SysLocSlotDelim;
				else
					return null;
			}
			set { this.Entity.SysLocSlotDelim = value; }
		}
			
		public System.String SysPinDelim
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.SysPinDelim))
					return this.Entity.SysPinDelim;
				else
					return null;
			}
			set { this.Entity.SysPinDelim = value; }
		}
			
		/// <summary>
		/// Handled like Id: always sent, taken from the original value once the row is deleted.
		/// </summary>
		public System.Byte[] SSMATimeStamp
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Byte[])this.entity.GetOriginalColumnValue(TblProjectPrefsMetadata.ColumnNames.SSMATimeStamp);
				else
					return this.Entity.SSMATimeStamp;
			}
			set { this.Entity.SSMATimeStamp = value; }
		}
			
		public System.DateTime? CreatedOn
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return default(System.DateTime?);
			}
			set { this.Entity.CreatedOn = value; }
		}
			
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return default(System.DateTime?);
			}
			set { this.Entity.ModifiedOn = value; }
		}
			
		public System.Guid? RepGUID
		{
			get
			{
				if(IncludeColumn(TblProjectPrefsMetadata.ColumnNames.RepGUID))
					return this.Entity.RepGUID;
				else
					return default(System.Guid?);
			}
			set { this.Entity.RepGUID = value; }
		}
			

		/// <summary>
		/// Carries the entity's row state as its enum name, for example "Modified"; setting it
		/// replays that state on the receiving side through TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		public List<String> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's existing list rather than replacing it, so names already
			// tracked stay in place.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// XmlSerializer cannot write a Dictionary, so the extra columns go over the wire as this
		/// DictionaryEntry array while the dictionary form is XmlIgnore; for example, {"Total": 5}
		/// becomes one entry with Key "Total" and Value 5.
		/// </summary>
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
					// Keys are cast back to string, and Dictionary.Add throws ArgumentException if
					// the array holds the same key twice.
					extraColumns.Add((String)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(extraColumns); 
			}
		}

		/// <summary>
		/// Rebuilds an empty entity if the field is null and sets theEntity with it, so later calls
		/// that read theEntity see the same object.
		/// </summary>
		[XmlIgnore]
		public TblProjectPrefs Entity
		{
			get
			{
				if(this.entity == null)
				{
                    this.theEntity = this.entity = new TblProjectPrefs();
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
				// Each known state first calls AcceptChanges to clear existing tracking, then
				// applies the requested state; for "Deleted", MarkAsDeleted runs on the
				// now-unchanged row.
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
					
					// Any other string, including a wrong-case name, leaves the entity as it is.
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Only the dirty-columns flag switches between the two rules: in that mode a deleted row
		/// still yields its modified columns, and a null ModifiedColumns list yields false for
		/// every column.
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

	/// <summary>
	/// Serializable form of a set of TblProjectPrefs rows; only the stub list below is written out,
	/// and the rebuilt collection is created on demand.
	/// </summary>
	[Serializable, XmlType("TblProjectPrefsCollectionProxyStub")]
	public class TblProjectPrefsCollectionProxyStub 
	{
		[NonSerialized, XmlIgnore]
		private TblProjectPrefsCollection _coll;

		/// <summary>
		/// This public list is the serialized payload; it keeps live rows first and deleted rows
		/// after them.
		/// </summary>
		public List<AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub> Collection = new List<AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub>();

		/// <summary>
		/// Parameterless constructor for serializers; it leaves Collection empty for them to fill.
		/// </summary>
		protected TblProjectPrefsCollectionProxyStub()
		{

		}

		public TblProjectPrefsCollectionProxyStub(esEntityCollection<TblProjectPrefs> coll) : this(coll, false, false)
		{
			
		}

		public TblProjectPrefsCollectionProxyStub(esEntityCollection<TblProjectPrefs> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
			
		}

		public static implicit operator TblProjectPrefsCollection(TblProjectPrefsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public System.Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}

		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows are
		/// always kept, and other states in the main enumeration are skipped; for example, with one
		/// unchanged, one modified and one deleted row and dirtyRowsOnly true, the result is two
		/// stubs, the modified row and then the deleted one.
		/// </summary>
		public TblProjectPrefsCollectionProxyStub(esEntityCollection<TblProjectPrefs> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(TblProjectPrefs entity in coll)
			{
				switch(entity.RowState)
				{
					case esDataRowState.Unchanged:
					{
						if(!dirtyRowsOnly)
							this.Collection.Add(new AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub(entity, dirtyColumnsOnly));
					}
					break;
					
					case esDataRowState.Added:
					case esDataRowState.Modified:
					{
						this.Collection.Add(new AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub(entity, dirtyColumnsOnly));
					}
					break;
					
					default:
					break;
				}
			}
			
			// Now handle any deleted Entities
			if(coll.es.DeletedEntities != null)
			{
				// Deleted rows are no longer in the main enumeration, so they are read from the
				// DeletedEntities list and added last, each keeping its Deleted state for the
				// receiver.
				foreach(TblProjectPrefs entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection once and caches it in _coll; stubs added to Collection after the
		/// first call are not attached by later calls.
		/// </summary>
		public TblProjectPrefsCollection GetCollection()
		{
			if(_coll == null)
			{
                _coll = new TblProjectPrefsCollection();
				
				foreach(AldaVio.ProjectFile.DAL.TblProjectPrefsProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
	}
}
