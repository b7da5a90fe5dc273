/*
 * Entity for one cable-number format detail row, with defaults for new rows, tombstone recording
 * on deletion and a lazily loaded link to its CableNoFormatMaster. When the entity belongs to a
 * CableNoFormatDetailCollection, MarkAsDeleted adds a tombstone carrying the deleted key and time
 * to that collection's tombstone set. The master link is queried on first read and cached. It is
 * registered for the pre-save step, and ApplyPreSaveKeys copies its FormatGUID back into
 * FKCableFormatMaster.
 */
#region Using directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DebuggerDisplay("Data = {Debug}")]
	[XmlType("CableNoFormatDetail")]
	[DataContract]
	[KnownType(typeof(CableNoFormatDetail))]
	public class CableNoFormatDetail : esCableNoFormatDetail
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="CableNoFormatDetail"/> class.
        /// </summary>
        public CableNoFormatDetail()
        {
            // Load Some Default Values For A New Row
            this.Sequential = false;
            // New rows start with all four flags set to false rather than null.
            this.AllowNull = false;
            this.AlwaysDisplay = false;
            this.UserEdit = false;
        }

        public override void MarkAsDeleted()
        {
            // A direct cast, so a parent collection of another type throws InvalidCastException;
            // an entity with no collection records no tombstone.
            CableNoFormatDetailCollection parent = (CableNoFormatDetailCollection) this.GetCollection();
            if (parent != null)
            {
                // The tombstone holds the deletion time and the deleted row's FormatDetailGUID
                // under a fresh Id, and it is added before the base deletion runs.
                CableNoFormatDetailTombstones item = parent.GetTombstonesCollection().AddNew();
                item.DeletedDate = DateTime.Now;
                item.DeletedPK = this.FormatDetailGUID;
                item.Id = Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }

        /// <summary>
        /// Used internally by the Entity Spaces framework for designer support.
        /// Do not use this object in your code. 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        public override esEntity CreateInstance()
        {
            return new CableNoFormatDetail();
        }
        
        public static void Delete(Guid formatDetailGUID)
        {
            CableNoFormatDetail entity = new CableNoFormatDetail();
            entity.FormatDetailGUID = formatDetailGUID;
            // AcceptChanges makes the key-only entity look like an unchanged stored row, so
            // MarkAsDeleted and Save delete by key without loading the row. With no collection
            // attached, no tombstone is recorded.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        public static void Delete(Guid formatDetailGUID, esSqlAccessType sqlAccessType)
        {
            CableNoFormatDetail entity = new CableNoFormatDetail();
            entity.FormatDetailGUID = formatDetailGUID;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Same as the overload above, with an explicit SQL access type passed to the save.
            entity.Save(sqlAccessType);
        }
        
        public static implicit operator CableNoFormatDetailProxyStub(CableNoFormatDetail entity)
        {
            return new CableNoFormatDetailProxyStub(entity);
        }
    
        [XmlIgnore]
		public CableNoFormatMaster UpToCableNoFormatMasterByFKCableFormatMaster
		{
			get
			{
				// With lazy loading disabled this returns null, even when a master is already
				// cached.
				if(this.es.IsLazyLoadDisabled) return null;

				// Loads only once: the master is queried where FormatGUID equals
				// FKCableFormatMaster and then cached; a null foreign key returns null without a
				// query.
				if(this._UpToCableNoFormatMasterByFKCableFormatMaster == null && FKCableFormatMaster != null)
				{
					this._UpToCableNoFormatMasterByFKCableFormatMaster = new CableNoFormatMaster();
					this._UpToCableNoFormatMasterByFKCableFormatMaster.es.Connection.Name = this.es.Connection.Name;
					// Registering the master as a pre-save object ties it to this row's save.
					this.SetPreSave("UpToCableNoFormatMasterByFKCableFormatMaster", this._UpToCableNoFormatMasterByFKCableFormatMaster);
					this._UpToCableNoFormatMasterByFKCableFormatMaster.Query.Where(this._UpToCableNoFormatMasterByFKCableFormatMaster.Query.FormatGUID == this.FKCableFormatMaster);
					this._UpToCableNoFormatMasterByFKCableFormatMaster.Query.Load();
				}

				return this._UpToCableNoFormatMasterByFKCableFormatMaster;
			}
			
			set
			{
				this.RemovePreSave("UpToCableNoFormatMasterByFKCableFormatMaster");
				

				// Reference comparison decides whether PropertyChanged is raised, so assigning the
				// same master again raises nothing.
				bool changed = this._UpToCableNoFormatMasterByFKCableFormatMaster != value;

				// Null clears both the foreign key and the cache; otherwise the key is taken from
				// the new master's FormatGUID, and the master is registered for pre-save again.
				if(value == null)
				{
					this.FKCableFormatMaster = null;
					this._UpToCableNoFormatMasterByFKCableFormatMaster = null;
				}
				else
				{
					this.FKCableFormatMaster = value.FormatGUID;
					this._UpToCableNoFormatMasterByFKCableFormatMaster = value;
					this.SetPreSave("UpToCableNoFormatMasterByFKCableFormatMaster", this._UpToCableNoFormatMasterByFKCableFormatMaster);
					
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToCableNoFormatMasterByFKCableFormatMaster");
				}
			}
		}
		#region Foreign Key Properties
		
		/// <summary>
		/// Called by ApplyPreSaveKeys
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows; otherwise the foreign key is refreshed from the cached
			// master, which picks up a FormatGUID assigned after the property was set.
			if(!this.es.IsDeleted && this._UpToCableNoFormatMasterByFKCableFormatMaster != null)
			{
				this.FKCableFormatMaster = this._UpToCableNoFormatMasterByFKCableFormatMaster.FormatGUID;
			}
		}
		
		#endregion
    }
}
