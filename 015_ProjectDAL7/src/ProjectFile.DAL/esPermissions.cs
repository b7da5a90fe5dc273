/*
 * Represents one permission row, linked lazily to its group through GroupID. When a permission
 * held in a collection is marked deleted, it adds a tombstone to that collection. MarkAsDeleted
 * writes a PermissionsTombstones entry before the base deletion runs. The static Delete methods
 * delete by PermGUID. The group link loads and caches on first read. Assigning it updates GroupID,
 * and ApplyPreSaveKeys copies the group's GroupGUID back just before saving.
 */
using System;
using System.Data;
using AldaVio.ES.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region Permissions Entity

	[Serializable]
	[XmlType("Permissions")]
	[DataContract]
	[KnownType(typeof(Permissions))]
	[DebuggerDisplay("Data = {Debug}")]
	public class Permissions : esPermissions
	{
        public Permissions()
		{
		}
    
        public override void MarkAsDeleted()
        {
            // The cast throws InvalidCastException if the owning collection is of another type.
            // With no owning collection, no tombstone is written.
            PermissionsCollection parent = (PermissionsCollection)GetCollection();
	        if (parent != null)
	        {
		        // Each call adds a new tombstone holding the deleted key, the local time and a
		        // fresh Id, so marking the same entity twice records two entries.
		        PermissionsTombstones tomb = parent.GetTombstonesCollection().AddNew();
		        tomb.DeletedDate = DateTime.Now;
		        tomb.DeletedPK = this.PermGUID;
		        tomb.Id = Guid.NewGuid();
	        }
	        base.MarkAsDeleted();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        override public esEntity CreateInstance()
		{
			return new Permissions();
		}

		#region Static Quick Access Methods
        #region Static Delete

        /// <summary>
        /// The entity is never added to a collection here, so whether MarkAsDeleted writes a
        /// tombstone depends on GetCollection. AcceptChanges first makes it an unchanged existing
        /// row, so Save deletes it.
        /// </summary>
        public static void Delete(System.Guid permGUID)
        {
			Permissions entity = new Permissions();
			entity.PermGUID = permGUID;
			 
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
        }

        /// <summary>
        /// Same as above, with the access type handed to Save.
        /// </summary>
        public static void Delete(System.Guid permGUID, esSqlAccessType sqlAccessType)
        {
			Permissions entity = new Permissions();
			entity.PermGUID = permGUID;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
        }
        #endregion

        static public implicit operator PermissionsProxyStub(Permissions entity)
		{
			return new PermissionsProxyStub(entity);
		}

		#endregion

		#region Relationship Properties

		[XmlIgnore]
		public Groups UpToGroupsByGroupID
		{
			get
			{
                // Checked ahead of the cache, so turning off lazy loading hides an assigned or
                // loaded group too.
                if(es.IsLazyLoadDisabled)
                {
                    return null;
                }

				if(this._UpToGroupsByGroupID == null)
				{
                    // A null GroupID returns null without caching, so a GroupID set later is used
                    // next time.
                    if (this.GroupID == null)
                    {
                        return null;
                    }
					
                    this._UpToGroupsByGroupID = new Groups();
					this._UpToGroupsByGroupID.es.Connection.Name = this.es.Connection.Name;
					// Registered under the property name; the setter removes and re-registers that
					// same name, so only one group is held for pre-save.
					this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
                        	
					this._UpToGroupsByGroupID.Query.Where(this._UpToGroupsByGroupID.Query.GroupGUID == this.GroupID);
					// Load's result is not checked, so an unknown GroupID still caches and returns
					// an empty Groups object.
					this._UpToGroupsByGroupID.Query.Load();
				}

				return this._UpToGroupsByGroupID;
			}
			
			set
			{
                this.RemovePreSave("UpToGroupsByGroupID");
				
				// Reference comparison made before the field changes, so reassigning the same
				// group sends no notification.
				bool changed = !object.ReferenceEquals(this._UpToGroupsByGroupID, value);

				if(value == null)
				{
                    this.GroupID = null;
					this._UpToGroupsByGroupID = null;
				}
				else
				{
					this.GroupID = value.GroupGUID;
					this._UpToGroupsByGroupID = value;
					this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToGroupsByGroupID");
				}
			}
		}

        /// <summary>
        /// Before saving, copies the group's current GroupGUID into GroupID, so a key set on the
        /// group after linking is kept. Deleted rows are skipped.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if(!this.es.IsDeleted && this._UpToGroupsByGroupID != null)
            {
                this.GroupID = this._UpToGroupsByGroupID.GroupGUID;
            }
        }
		#endregion
		
	}
	#endregion
}
