/*
 * ProjectInputs rows that leave a tombstone when deleted and link lazily to their ProjectEquipment
 * through FKEquip. MarkAsDeleted records each deletion in the owning collection's tombstone
 * collection, and the static Delete helpers remove a row by its key alone. The equipment reference
 * stays in step with FKEquip through the property setter and ApplyPreSaveKeys.
 */
using System; 
using System.Data; 
using System.Runtime.Serialization; 
using System.Xml.Serialization; 
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[KnownType(typeof(ProjectInputs))]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ProjectInputs")]
	public class ProjectInputs : esProjectInputs
	{
		public ProjectInputs()
		{
		}
	
		/// <summary>
		/// A tombstone holding the current time, this row's InputGUID and a fresh Id is queued only
		/// when the row belongs to a collection. It goes into that collection's tombstone
		/// collection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			ProjectInputsCollection coll = (ProjectInputsCollection)this.GetCollection();
			
			if(coll != null)
			{
				ProjectInputsTombstones newTombstone = coll.GetTombstonesCollection().AddNew();
				newTombstone.DeletedDate = System.DateTime.Now;
				newTombstone.DeletedPK = this.InputGUID;
				newTombstone.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}

		#region Custom Properties
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		#endregion	
		
		#region Static Quick Access Methods

		public override esEntity CreateInstance()
		{
			return new ProjectInputs();
		}
		
		
		/// <summary>
		/// AcceptChanges makes the new entity count as an existing, unchanged row. MarkAsDeleted
		/// followed by Save then deletes the stored row with that key without loading it first.
		/// </summary>
		public static void Delete(System.Guid inputGUID)
		{
			ProjectInputs entity = new ProjectInputs();
			entity.InputGUID = inputGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted(); 
			entity.Save();			
		}
		
		public static void Delete(System.Guid inputGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ProjectInputs entity = new ProjectInputs();
			entity.InputGUID = inputGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted(); 
			entity.Save(sqlAccessType);
		}
		
		#endregion
		
		#region Non-Static Class Methods
		
		[System.Xml.Serialization.XmlIgnore]
		public ProjectEquipment UpToProjectEquipmentByFKEquip
		{
			get
			{
				// Returns null when lazy loading is disabled. Otherwise, on first access it loads
				// and caches the equipment whose EquipmentGUID equals FKEquip. While FKEquip is
				// null nothing is cached, and every access checks again.
				if(base.es.IsLazyLoadDisabled) return null;
			
				if(this._UpToProjectEquipmentByFKEquip == null)
				{
					if(this.FKEquip != null)
					{
						this._UpToProjectEquipmentByFKEquip = new ProjectEquipment();
						this._UpToProjectEquipmentByFKEquip.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToProjectEquipmentByFKEquip", this._UpToProjectEquipmentByFKEquip);

						this._UpToProjectEquipmentByFKEquip.Query.Where(this._UpToProjectEquipmentByFKEquip.Query.EquipmentGUID == this.FKEquip);
						this._UpToProjectEquipmentByFKEquip.Query.Load();
					}
				}
				return this._UpToProjectEquipmentByFKEquip;
			}
			
			set
			{
				this.RemovePreSave("UpToProjectEquipmentByFKEquip");
				
				// Setting null clears FKEquip; setting an entity copies its EquipmentGUID into
				// FKEquip and registers the entity for pre-save. PropertyChanged fires only when
				// the reference actually differs.
				bool changed = !object.ReferenceEquals(this._UpToProjectEquipmentByFKEquip, value);

				if(value == null)
				{
					this.FKEquip = null;
					this._UpToProjectEquipmentByFKEquip = null;
				}
				else
				{
					this.FKEquip = value.EquipmentGUID;
					this._UpToProjectEquipmentByFKEquip = value;
					this.SetPreSave("UpToProjectEquipmentByFKEquip", this._UpToProjectEquipmentByFKEquip);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectEquipmentByFKEquip");
				}
			}
		}
		
		#endregion
		
		#region Implicit Conversion to a ProjectInputsProxyStub
		
		public static implicit operator ProjectInputsProxyStub(ProjectInputs entity)
		{
			return new ProjectInputsProxyStub(entity);
		}
		
		#endregion

		#region ApplyPreSaveKeys - So the key column is set NO MATTER WHAT
		
		/// <summary>
		/// Just before saving, a row that is not deleted copies the linked equipment's current
		/// EquipmentGUID into FKEquip. A key the equipment receives after being assigned therefore
		/// still reaches this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToProjectEquipmentByFKEquip != null)
			{
				this.FKEquip = this._UpToProjectEquipmentByFKEquip.EquipmentGUID;
			}
		}
		
		#endregion

	}
}
