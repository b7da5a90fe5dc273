/*
 * Defines the account row entity on top of esAccountInfo. A new instance starts with all twelve
 * user flags set to false. Deleting a row that belongs to an AccountInfoCollection also records a
 * tombstone in that collection. The parent project is loaded lazily from ProjectID and kept as a
 * pre-save reference, so ApplyPreSaveKeys can copy its ProejctInfoGUID back into ProjectID. The
 * static Delete helpers build a key-only instance, mark it unchanged, then mark it deleted and
 * save it.
 */
using System;

using System.Data;
using System.Diagnostics;

using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("AccountInfo")]
	[DataContract]
	[KnownType(typeof(AldaVio.ProjectFile.DAL.AccountInfo))]
	public class AccountInfo : esAccountInfo
	{	
		public AccountInfo()
		{  
			// Every flag is given an explicit false, so a freshly built row starts with known flag
			// values rather than unset ones.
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
		/// A tombstone is added only when the row belongs to a collection. It takes the current
		/// local time, this row's key and a new Id, and is added before the base marks the row
		/// deleted. A detached row gets no tombstone. Sync later compares DeletedDate with
		/// ModifiedOn, and both are set from DateTime.Now.
		/// </summary>
		override public void MarkAsDeleted()
		{
			AccountInfoCollection collection = (AccountInfoCollection)this.GetCollection();
			if (collection != null)
			{
				AccountInfoTombstones tombStone = collection.GetTombstonesCollection().AddNew();
				tombStone.DeletedDate = DateTime.Now;
				tombStone.DeletedPK = this.AccountInfoGUID;
				tombStone.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		override public esEntity CreateInstance()
		{
			return new AccountInfo();
		}
		
		#region Static Quick Access Methods
			
		static public void Delete(System.Guid accountInfoGUID)
		{
			// AcceptChanges makes the key-only object look like an unchanged loaded row, so
			// MarkAsDeleted and Save delete by key instead of inserting. The object has no
			// collection, so no tombstone is written.
			AccountInfo obj=new AccountInfo();
			obj.AccountInfoGUID=accountInfoGUID;
			obj.AcceptChanges();					
			obj.MarkAsDeleted();
			obj.Save();		
		}
		
		/// <summary>
		/// Works like the other overload, except that the SQL access type is passed on to Save.
		/// </summary>
		static public void Delete(System.Guid accountInfoGUID, esSqlAccessType sqlAccessType)
		{
			AccountInfo obj=new AccountInfo();
			obj.AccountInfoGUID=accountInfoGUID;
		    obj.AcceptChanges();					
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion

		#region Explicit Casting
		
		/// <summary>
		/// Lets an AccountInfo be used wherever an AccountInfoProxyStub is expected; each
		/// conversion builds a new stub around the entity.
		/// </summary>
		static public implicit operator AccountInfoProxyStub(AccountInfo entity)
		{
			return new AccountInfoProxyStub(entity);
		}
		#endregion
		
		#region Parent Hierarchical Properties
		
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			// When lazy loading is disabled this returns null, even if a parent is already cached.
			// Otherwise the first read with a non-null ProjectID creates a ProjectInfo on the same
			// connection, registers it for pre-save, and loads it where ProejctInfoGUID equals
			// ProjectID. Later reads return the cached object even if ProjectID has changed since.
			get
			{	
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToProjectInfoByProjectID == null && ProjectID != null )
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
					this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
					this._UpToProjectInfoByProjectID.Query.Load();
				}

				return this._UpToProjectInfoByProjectID;
			}
			
			// A null value clears both ProjectID and the cached parent. A non-null value copies
			// its ProejctInfoGUID into ProjectID and registers it for pre-save. PropertyChanged
			// fires only when the reference differs, so assigning the same object again raises no
			// event.
			set
			{
				this.RemovePreSave("UpToProjectInfoByProjectID");

				bool changed = !object.ReferenceEquals(this._UpToProjectInfoByProjectID, value);

				if(value == null)
				{
					this.ProjectID = null;
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					this.ProjectID = value.ProejctInfoGUID;
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Deleted rows are skipped. Otherwise ProjectID is refreshed from the linked parent, which
		/// picks up a parent key that was set after the parent was assigned here.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null  )
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}
	
	}
}
