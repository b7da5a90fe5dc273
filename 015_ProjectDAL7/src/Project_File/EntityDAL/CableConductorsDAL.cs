using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContractAttribute]
	[System.Runtime.Serialization.KnownType(typeof(CableConductors))]
	[System.Xml.Serialization.XmlType("CableConductors")]
	public class CableConductors : esCableConductors
	{

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CableConductors()
		{
			// New entities start with all twelve user flags false rather than null, so a row saved
			// without setting them stores false.
			this.UserBool1 = (System.Boolean?)false;
			this.UserBool2 = (System.Boolean?)false;
			this.UserBool3 = (System.Boolean?)false;
			this.UserBool4 = (System.Boolean?)false;
			this.UserBool5 = (System.Boolean?)false;
			this.UserBool6 = (System.Boolean?)false;
			this.UserBool7 = (System.Boolean?)false;
			this.UserBool8 = (System.Boolean?)false;
			this.UserBool9 = (System.Boolean?)false;
			this.UserBool10 = (System.Boolean?)false;
			this.UserBool11 = (System.Boolean?)false;
			this.UserBool12 = (System.Boolean?)false;
		}

		public override void MarkAsDeleted()
		{
			// Before the base call, a tombstone holding this row's PtoPID and the local deletion
			// time is queued on the owning collection. An entity that is not in a collection gets
			// no tombstone.
			var myCol = (CableConductorsCollection)this.GetCollection();
			if (myCol != null)
			{
				var myTomb = myCol.GetTombstonesCollection().AddNew();

				myTomb.DeletedDate = DateTime.Now;
				myTomb.DeletedPK = this.PtoPID;
				myTomb.Id = System.Guid.NewGuid();
			}


			base.MarkAsDeleted();
		}




		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new CableConductors();
		}
	
		/// <summary>
		/// Deletes a row from the 'CableConductors' table if a value is found with the Primary Key Values passed in.
		/// 
		/// </summary>
		/// <param name="ptoPID">A value for the PtoPID column.</param>
		/// <remarks>This is a static function that will delete a row in the 'CableConductors' table even if you have not instantiated an CableConductors object</remarks>
		public static void Delete(System.Guid ptoPID)
		{
			CableConductors entity = new CableConductors() { PtoPID = ptoPID };
			// AcceptChanges makes this key-only entity count as an existing, unchanged row, so
			// MarkAsDeleted and Save then issue a delete by PtoPID.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row from the 'CableConductors' table if a value is found with the Primary Key Values passed in.
		/// 
		/// </summary>
		/// <param name="ptoPID">A value for the PtoPID column.</param>
		/// <param name="sqlAccessType">Overrides the default sqlAccessType for this save.  SqlAccessType.Default for default behavior.</param>
		/// <remarks>This is a static function that will delete a row in the 'CableConductors' table even if you have not instantiated an CableConductors object</remarks>
		public static void Delete(System.Guid ptoPID, esSqlAccessType sqlAccessType)
		{
			CableConductors entity = new CableConductors() { PtoPID = ptoPID };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	



		/// <summary>
		///  Enables the ability to cast this instance of CableConductors to CableConductorsProxyStub.
		///  Useful in the implementation of web methods when returning types of this object
		///  since web methods must return types capable of serialization.
		/// </summary>
		public static implicit operator CableConductorsProxyStub(CableConductors entity)
		{
			return new CableConductorsProxyStub(entity);
		}

		#region Other Methods
		[System.Xml.Serialization.XmlIgnore]
		public Cables UpToCablesByCableID
		{
			get
			{
				// When lazy loading is disabled this returns null, even if CableID is set.
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToCablesByCableID == null)
				{
					// The load happens at most once. With a null CableID the field stays null, so
					// the next read tries again.
					if (this.CableID != null)
					{
						this._UpToCablesByCableID = new Cables();
						this._UpToCablesByCableID.es.Connection.Name = this.es.Connection.Name;
						// Registered as pre-save so that ApplyPreSaveKeys copies its CableGUID
						// back into CableID at save time.
						this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
						this._UpToCablesByCableID.Query.Where(this._UpToCablesByCableID.Query.CableGUID == this.CableID);
						this._UpToCablesByCableID.Query.Load();
					}
				}

				return this._UpToCablesByCableID;
			}
			
			set
			{
				this.RemovePreSave("UpToCablesByCableID");

				// Compared by reference before the field is replaced, so assigning the same
				// instance raises no change notification.
				bool changed = this._UpToCablesByCableID != value;

				if(value == null)
				{
					this.CableID = null;
					this._UpToCablesByCableID = null;
				}
				else
				{
					this.CableID = value.CableGUID;
					this._UpToCablesByCableID = value;
					this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToCablesByCableID");
				}
			}
		}
		
		#endregion
		
		#region IUpdatable Members
		
		/// <summary>
		///  IUpdatable Interface Method
		/// </summary>
		/// <remarks>Don't call this method. It is used internally by EntitySpaces.</remarks>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped, so a pending delete never rewrites CableID.
			if (!this.es.IsDeleted)
			{
				if(this._UpToCablesByCableID != null)
				{
					this.CableID = this._UpToCablesByCableID.CableGUID;
				}
			}
		}		
		#endregion
		
	}
}
