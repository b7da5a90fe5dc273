/*
 * WorkOrderDetail is the entity class for a work order detail row. New instances start with twelve
 * boolean user flags set to false. Deleting a detail held in a WorkOrderDetailCollection records a
 * tombstone in that collection, which is the data the collection sync routines read. The class
 * also lazily loads its parent WorkOrder through FKWorkOrder, and before a save it copies the
 * parent's key back into that foreign key.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(AldaVio.ProjectFile.DAL.WorkOrderDetail))]
	[XmlType("WorkOrderDetail")]

	public partial class WorkOrderDetail : esWorkOrderDetail
	{
		public WorkOrderDetail()
		{	
			this.UserBool1 = false;	
			this.UserBool2 = false;	
			this.UserBool3 = false;	
			this.UserBool4 = false;	
			this.UserBool5 = false;	
			this.UserBool6 = false;	
			this.UserBool7 = false;	
			this.UserBool8 = false;	
			this.UserBool9 = false;	
			this.UserBool10 = false;	
			this.UserBool11 = false;	
			this.UserBool12 = false;	
		}

		/// <summary>
		/// A tombstone is recorded only when the entity belongs to a collection, stamped with the
		/// deletion time and the deleted WorkDetGUID under a fresh Id. A standalone entity is
		/// deleted without one.
		/// </summary>
		public override void MarkAsDeleted()
		{
			WorkOrderDetailCollection thisCollection = (WorkOrderDetailCollection)this.GetCollection();

			if (thisCollection != null)
			{
				WorkOrderDetailTombstones tombstoneRecord = thisCollection.GetTombstonesCollection().AddNew();
				tombstoneRecord.DeletedDate = DateTime.Now;
				tombstoneRecord.DeletedPK = this.WorkDetGUID;
				tombstoneRecord.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}

        #region esDefault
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
			return new WorkOrderDetail();
		}

		/// <summary>
		/// Builds an entity carrying only the key, then calls AcceptChanges so it is treated as an
		/// existing unchanged row. Save then issues a delete for that key. The entity has no
		/// collection, so no tombstone is written.
		/// </summary>
		static public void Delete(System.Guid workDetGUID)
		{
			WorkOrderDetail entity = new WorkOrderDetail();
			entity.WorkDetGUID = workDetGUID;;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		static public void Delete(System.Guid workDetGUID, esSqlAccessType sqlAccessType)
		{
			WorkOrderDetail entity = new WorkOrderDetail();
			entity.WorkDetGUID = workDetGUID;;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator WorkOrderDetailProxyStub(WorkOrderDetail entity)
		{
			return new WorkOrderDetailProxyStub(entity);
		}

		#region Foreign Key Properties

		/// <summary>
		/// Returns null when lazy loading is disabled. It also returns null while FKWorkOrder is
		/// null. Otherwise it queries the parent once by WorkOrderGUID on the same connection name,
		/// caches the result and registers it for pre-save.
		/// </summary>
		[XmlIgnore]
		public AldaVio.ProjectFile.DAL.WorkOrder UpToWorkOrderByFKWorkOrder
		{
			get
			{	
				if (this.es.IsLazyLoadDisabled) return null;
		
				if(_UpToWorkOrderByFKWorkOrder == null)
				{
					if(this.FKWorkOrder != null)
					{
						_UpToWorkOrderByFKWorkOrder = new AldaVio.ProjectFile.DAL.WorkOrder();
						_UpToWorkOrderByFKWorkOrder.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToWorkOrderByFKWorkOrder", _UpToWorkOrderByFKWorkOrder);
						_UpToWorkOrderByFKWorkOrder.Query.Where(_UpToWorkOrderByFKWorkOrder.Query.WorkOrderGUID == this.FKWorkOrder);
						_UpToWorkOrderByFKWorkOrder.Query.Load();
					}
				}
              
				return _UpToWorkOrderByFKWorkOrder;
			}
			
			set
			{
				this.RemovePreSave("UpToWorkOrderByFKWorkOrder");
				
				// Setting null clears the foreign key as well. Setting a WorkOrder copies its GUID
				// into FKWorkOrder and registers it for pre-save. PropertyChanged is raised only
				// when the reference actually changes.
				bool changed = _UpToWorkOrderByFKWorkOrder != value;
				if(value == null)
				{
					this.FKWorkOrder = null;
					_UpToWorkOrderByFKWorkOrder = null;
				}
				else
				{
					this.FKWorkOrder = value.WorkOrderGUID;
					_UpToWorkOrderByFKWorkOrder = value;
					this.SetPreSave("UpToWorkOrderByFKWorkOrder", _UpToWorkOrderByFKWorkOrder);
				}

				if (changed)
				{
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
				}
			}
		}

		#endregion
		
		/// <summary>
		/// Before a save that is not a delete, the cached parent's current GUID is copied into
		/// FKWorkOrder, so a key assigned to the parent after it was attached is still picked up.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{	
			if(!this.es.IsDeleted)
			{
				if(this._UpToWorkOrderByFKWorkOrder != null)
				{
					this.FKWorkOrder = this._UpToWorkOrderByFKWorkOrder.WorkOrderGUID;
				}
			}
		}
		#endregion
	}
}
