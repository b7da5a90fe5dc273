/*
 * Entity for a project output row that writes a tombstone into its owning collection's tombstones
 * collection whenever it is marked deleted, so that a later save of the collection records the
 * delete for synchronisation. Static Delete helpers remove a row by key without loading it first.
 * UpToProjectEquipmentByFkEquipment loads the linked ProjectEquipment on first use through
 * FkEquipment and registers it for pre-save, and ApplyPreSaveKeys copies that entity's
 * EquipmentGUID back into FkEquipment.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using TransactionMode = EntitySpaces.DynamicQuery.esTransactionMode;
using QueryReason = EntitySpaces.DynamicQuery.esQueryReason;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;
namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[DataContract]
	[XmlType("ProjectOutputs")]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(ProjectOutputs))]
    public partial class ProjectOutputs : esProjectOutputs
    {
        public ProjectOutputs()
        {
        }

        /// <summary>
        /// MarkAsDeleted
        /// </summary>
        public override void MarkAsDeleted()
        {
            // A tombstone is written only when the entity belongs to a collection; an entity on
            // its own, like the one built in Delete, gets none.
            ProjectOutputsCollection parent = (ProjectOutputsCollection)this.GetCollection();
            if (null != parent)
            {
                ProjectOutputsTombstones t = parent.GetTombstonesCollection().AddNew();

                // DeletedDate is the time Sync compares with ModifiedOn to find conflicts,
                // DeletedPK holds the deleted key, and Id is a fresh key for the tombstone row
                // itself.
                t.DeletedDate = DateTime.Now;
                t.DeletedPK = this.OutputGUID;
                t.Id = Guid.NewGuid();
            }

            // Delete me
            base.MarkAsDeleted();
        }

#region Debugging Intercept

        /// <summary>
		/// esEntity intercepts the debug view to be more human readable. 
		/// This only happens if you are using the VS Debugger
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
#endregion

        public override esEntity CreateInstance()
		{
			return new ProjectOutputs();
		}

        /// <summary>
        /// Builds an entity holding only the key, so no row has to be read; with no parent
        /// collection, MarkAsDeleted writes no tombstone.
        /// </summary>
        public static void Delete(System.Guid outputGUID)
        {
            ProjectOutputs entity = new ProjectOutputs();
            entity.OutputGUID = outputGUID;

            // Don't observe changes
            entity.AcceptChanges();

            // But do mark as deleted so 
            // that esEntity.Save() will execute a Delete
            entity.MarkAsDeleted();

            // Go ahead and save here
            entity.Save();
        }

        /// <summary>
        /// The same as Delete above, but passes sqlAccessType to Save.
        /// </summary>
        public static void Delete(System.Guid outputGUID, esSqlAccessType sqlAccessType)
        {
            ProjectOutputs entity = new ProjectOutputs();
            entity.OutputGUID = outputGUID;

            // Don't observe changes
            entity.AcceptChanges();

            // But do mark as deleted so 
            // that esEntity.Save() will execute a Delete
            entity.MarkAsDeleted();

            // Go ahead and save here
            entity.Save(sqlAccessType);
        }

        public static implicit operator ProjectOutputsProxyStub(ProjectOutputs entity)
        {
            return new ProjectOutputsProxyStub(entity);
        }

        #region Query Logic
        [XmlIgnore]
        public ProjectEquipment UpToProjectEquipmentByFkEquipment
        {
            get
            {
                // With lazy loading disabled the property returns null, even if an entity is
                // already cached.
                if(this.es.IsLazyLoadDisabled) return null;

		        if(this._UpToProjectEquipmentByFkEquipment == null)
		        {
                    // The parent is loaded only once and only when FkEquipment has a value; while
                    // it is null the field stays null and each read tries again. The result of
                    // Load is not checked, so the new entity is cached and returned whether or not
                    // a row matched.
                    if(this.FkEquipment != null)
                    {
                        this._UpToProjectEquipmentByFkEquipment = new ProjectEquipment();
                        this._UpToProjectEquipmentByFkEquipment.es.Connection.Name = this.es.Connection.Name;
				        this.SetPreSave("UpToProjectEquipmentByFkEquipment", this._UpToProjectEquipmentByFkEquipment);
				        this._UpToProjectEquipmentByFkEquipment.Query.Where(this._UpToProjectEquipmentByFkEquipment.Query.EquipmentGUID == this.FkEquipment);
				        this._UpToProjectEquipmentByFkEquipment.Query.Load();
			        }
                }
                return this._UpToProjectEquipmentByFkEquipment;
            }
            
		    set
		    {
                // The old pre-save registration is removed first, so only the current value stays
                // registered. Setting null clears FkEquipment, and any other value copies its
                // EquipmentGUID into FkEquipment.
                this.RemovePreSave("UpToProjectEquipmentByFkEquipment");
			    bool changed = this._UpToProjectEquipmentByFkEquipment != value;
				if(value == null)
				{
					this.FkEquipment = null;
					this._UpToProjectEquipmentByFkEquipment = null;
				}
				else
				{
					this.FkEquipment = value.EquipmentGUID;
					this._UpToProjectEquipmentByFkEquipment = value;
                    this.SetPreSave("UpToProjectEquipmentByFkEquipment", this._UpToProjectEquipmentByFkEquipment);
				}
				
				// PropertyChanged is raised only when a different object is assigned.
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectEquipmentByFkEquipment");
				}
		    }
		}

	/// <summary>
	/// Used internally for retrieving AutoIncrementing keys
	/// during hierarchical PreSave.
	/// </summary>
	override protected void ApplyPreSaveKeys()
	{
		// Skipped for deleted entities; otherwise FkEquipment takes the related entity's
		// EquipmentGUID as it stands after that entity was saved.
		if(!this.es.IsDeleted && this._UpToProjectEquipmentByFkEquipment != null)
		{
			this.FkEquipment = this._UpToProjectEquipmentByFkEquipment.EquipmentGUID;
		}
	}
		#endregion
	}
}
