using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	///<summary>
	/// Entity which represents the SysNameFormatDetail table.
	///</summary>
	/// <remarks>
	///	Entities of this type exposes an Events collection
	///	that fires when a property is changed. See the 
	///	<see cref="SysNameFormatDetailEvents"/> class.
	///</remarks>
	/// <seealso cref="SysNameFormatDetailEvents"/>
	/// <seealso cref="SysNameFormatDetailQuery"/>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SysNameFormatDetail))]
	[XmlType("SysNameFormatDetail")]
	public class SysNameFormatDetail : esSysNameFormatDetail 
	{    
		///<summary>
		/// Constructor. Sets the default flag values.
		///</summary>
		public SysNameFormatDetail() : base()
		{
			// New entities start with all four flags false rather than unset.
			this.Sequential = false;
			this.AllowNull = false;
			this.AlwaysDisplay = false;
			this.UserEdit = false;
			
		}
		
		/// <summary>
		/// Exposes the tombstone pattern.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// A tombstone is recorded only when the entity belongs to a
			// SysNameFormatDetailCollection. Otherwise it is just marked deleted.
			SysNameFormatDetailCollection coll = this.GetCollection() as SysNameFormatDetailCollection;
			if (coll != null)
			{
				SysNameFormatDetailTombstones zobmie = coll.GetTombstonesCollection().AddNew() as SysNameFormatDetailTombstones;
				// The tombstone gets its own new Id and a local-time DeletedDate. DeletedPK holds
				// this row's key.
				zobmie.DeletedDate = DateTime.Now;
				zobmie.DeletedPK = this.SysFmtDetGUID;
				zobmie.Id = Guid.NewGuid();
			}
		
			base.MarkAsDeleted();
		}

   		///<summary>
		/// Used internally by the debugger display.
		///</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug 
		{ 
			get {return base.Debug;}
		}
  
		/// <summary>
		/// Used internally by the EntitySpaces framework.
		/// </summary>
		/// <returns>Returns an esEntity object.</returns>
		public override esEntity CreateInstance()
		{
			return new SysNameFormatDetail();
		}

		/// <summary>
		/// Deletes the SysNameFormatDetail row with the given primary key.
		/// </summary>
		///<param name="sysFmtDetGUID">PK value for SysNameFormatDetail which is to be deleted.</param>
		public static void Delete(System.Guid sysFmtDetGUID)
		{
			SysNameFormatDetail entity = new SysNameFormatDetail();
			entity.SysFmtDetGUID = sysFmtDetGUID;
			// AcceptChanges makes the key-only entity count as an existing unchanged row, so the
			// save issues a delete for that key.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes the SysNameFormatDetail row with the given primary key.
		/// </summary>
		///<param name="sysFmtDetGUID">PK value for SysNameFormatDetail which is to be deleted.</param>
		/// <param name="sqlAccessType">An override for the default way the data wsa accessed for this one operation.</param>
		public static void Delete(System.Guid sysFmtDetGUID, esSqlAccessType sqlAccessType)
		{
			SysNameFormatDetail entity = new SysNameFormatDetail();
			entity.SysFmtDetGUID = sysFmtDetGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		///<summary>
		/// Implicit cast for STUB purposes. It allows you to pass an object of this type to a <see href="http://msdn.microsoft.com/en-us/library/ms734690.aspx">WCF STUB</see> for transport.
		///</summary>
		public static implicit operator SysNameFormatDetailProxyStub(SysNameFormatDetail entity)
		{
			return new SysNameFormatDetailProxyStub(entity);
		}

		/// <summary>
		/// Represents the parent <see cref="SysNameFormatMaster"/> object by the 
		/// <see cref="SysNameFormatDetail"/> relationship
		/// </summary>		
		[XmlIgnore]
		public SysNameFormatMaster UpToSysNameFormatMasterByFKSysNameFormatDetail
		{
			get
			{
				// With lazy loading disabled, null is returned and nothing is loaded.
				if(this.es.IsLazyLoadDisabled) return null;
			
				// The parent is loaded at most once, and only when the foreign key is set. It is
				// registered as pre-save so it is saved along with this row.
				if(this._UpToSysNameFormatMasterByFKSysNameFormatDetail == null && FKSysNameFormatDetail != null)
				{
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = new SysNameFormatMaster();
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail", this._UpToSysNameFormatMasterByFKSysNameFormatDetail);
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.Where(this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.FormatGUID == this.FKSysNameFormatDetail);
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail.Query.Load();
				}
				return this._UpToSysNameFormatMasterByFKSysNameFormatDetail;
			}
			
			set
			{
				// The old pre-save registration is always dropped. Null clears the key, while a
				// parent copies its FormatGUID and is registered again.
				this.RemovePreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail");
				
				bool changed = !object.ReferenceEquals(this._UpToSysNameFormatMasterByFKSysNameFormatDetail, value);

				if(value == null)
				{
					this.FKSysNameFormatDetail = null;
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = null;
				}
				else
				{
					this.FKSysNameFormatDetail = value.FormatGUID;
					this._UpToSysNameFormatMasterByFKSysNameFormatDetail = value;
					this.SetPreSave("UpToSysNameFormatMasterByFKSysNameFormatDetail", this._UpToSysNameFormatMasterByFKSysNameFormatDetail);
					
				}

				if (changed)
				{
					this.OnPropertyChanged("UpToSysNameFormatMasterByFKSysNameFormatDetail");
				}
							
			}
		}

		/// <summary>
		/// This applies Pre Save Pattern to save the "unseen" related entities.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Before saving, non-deleted rows take their key from the attached parent's
			// FormatGUID, so a key the parent gets on save is carried over.
			if (!this.es.IsDeleted && this._UpToSysNameFormatMasterByFKSysNameFormatDetail != null)
			{
				this.FKSysNameFormatDetail = this._UpToSysNameFormatMasterByFKSysNameFormatDetail.FormatGUID;
			}
		}		
	}
}
