/*
 * Defines an entity for a single sales row. New instances start with all user flags and the
 * exclusion flag set to false. Marking a row deleted while it sits in a collection also adds a
 * tombstone with the key and time to that collection. Static Delete helpers remove a row by key
 * without loading it, and a lazily loaded reference to the parent SalesMasterData row keeps
 * FKMaster in step with it.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SalesRowData' table
	/// </summary>

	[Serializable()]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SalesRowData))]
	[XmlType("SalesRowData")]
	public partial class SalesRowData : esSalesRowData
    {
		#region Constructors

        /// <summary>
        /// Initialises the boolean columns so a new row never starts with them null.
        /// </summary>
        public SalesRowData()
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
            this.AldaVioExclusion = false;
		}

		#endregion

		#region MarkAsDeleted() Override
		
		/// <summary>
		/// Only a row inside a SalesRowDataCollection gets a tombstone, with local time, its key
		/// and a fresh Id. A standalone row is just marked deleted.
		/// </summary>
		public override void MarkAsDeleted()
		{
			SalesRowDataCollection collection = (SalesRowDataCollection) GetCollection();
			if (collection != null)
			{
				SalesRowDataTombstones tombstone = collection.GetTombstonesCollection().AddNew();		
			
				tombstone.DeletedDate = DateTime.Now;
				tombstone.DeletedPK =  this.SalesRowGUID;
				tombstone.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}
		
		#endregion



		/// <summary> 
		/// Allows Debuggers to display the object as a string
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
	

		/// <summary>
		/// Create a new instance of this particular object
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SalesRowData();
		}

        #region Static Quick Access Methods

		/// <summary>
		/// Deletes a specified SalesRowData without loading it.
		/// Much faster than LoadByPrimaryKey() then Delete().
		/// </summary>
		/// <param name="salesRowGUID">salesRowGUID</param>
		public static void Delete(System.Guid salesRowGUID)
		{
			// AcceptChanges makes the key-only entity count as an unchanged loaded row, so
			// MarkAsDeleted and Save issue a delete by key. It belongs to no collection, so no
			// tombstone is written.
			SalesRowData entity = new SalesRowData();
			entity.SalesRowGUID = salesRowGUID;
			entity.AcceptChanges();

			entity.MarkAsDeleted();

			entity.Save();
		}

		public static void Delete(System.Guid salesRowGUID, esSqlAccessType sqlAccessType)
		{
			SalesRowData entity = new SalesRowData();
			entity.SalesRowGUID = salesRowGUID;
			entity.AcceptChanges();

			entity.MarkAsDeleted();

			entity.Save(sqlAccessType);
		}
		#endregion

		#region Implicit Type Cast Operators

		public static implicit operator SalesRowDataProxyStub(SalesRowData entity)
		{
			return new SalesRowDataProxyStub(entity);
		}

		#endregion

        #region Foreign Keys

        /// <summary>
		/// Up Association to the SalesMasterData referenced by FKMaster.
		/// Returns null when lazy loading is disabled.
		/// </summary>
        [XmlIgnore]
		public SalesMasterData UpToSalesMasterDataByFKMaster
		{
			get
			{
				// With lazy loading disabled, this returns null even when FKMaster is set.
				if(this.es.IsLazyLoadDisabled) return null;

				// The parent is queried once, on first access with a non-null FKMaster, and cached
				// in the backing field.
				if(this._UpToSalesMasterDataByFKMaster == null)
				{
					if(FKMaster != null)
					{
						this._UpToSalesMasterDataByFKMaster = new SalesMasterData();
						this._UpToSalesMasterDataByFKMaster.es.Connection.Name = this.es.Connection.Name;
						// Registering the parent for pre-save lets ApplyPreSaveKeys copy its key
						// back into FKMaster when this row is saved.
						this.SetPreSave("UpToSalesMasterDataByFKMaster", this._UpToSalesMasterDataByFKMaster);
						this._UpToSalesMasterDataByFKMaster.Query.Where(this._UpToSalesMasterDataByFKMaster.Query.SalesMasterGUID == this.FKMaster);
						this._UpToSalesMasterDataByFKMaster.Query.Load();
					}
				}

				return this._UpToSalesMasterDataByFKMaster;
			}
			
			set
			{
				this.RemovePreSave("UpToSalesMasterDataByFKMaster");
				
				// Compared before the field changes, so PropertyChanged fires only when a
				// different object, or null, is assigned.
				bool changed = this._UpToSalesMasterDataByFKMaster != value;

				if(value == null)
				{
					this.FKMaster = null;
					this._UpToSalesMasterDataByFKMaster = null;
				}
				else
				{
					this.FKMaster = value.SalesMasterGUID;
					this._UpToSalesMasterDataByFKMaster = value;
					this.SetPreSave("UpToSalesMasterDataByFKMaster", this._UpToSalesMasterDataByFKMaster);
				}
				
				if(changed)
				{
					OnPropertyChanged("UpToSalesMasterDataByFKMaster");
				}
			}
		}

        #endregion

		#region ApplyPreSaveKeys

		/// <summary>
		/// Copies the cached parent's SalesMasterGUID into FKMaster unless this row is marked
		/// deleted, so a key given to the parent after assignment still reaches this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				// Update Keys
				if(this._UpToSalesMasterDataByFKMaster != null)
				{
					this.FKMaster = this._UpToSalesMasterDataByFKMaster.SalesMasterGUID;
				}
			}
		}
		
		#endregion

	}
}
