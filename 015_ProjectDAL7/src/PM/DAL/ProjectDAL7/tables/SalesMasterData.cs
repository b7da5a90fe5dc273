/*
 * Adds relationship navigation to the SalesMasterData entity on top of its base type. Two child
 * collections, documents and sales rows, are linked through this entity's SalesMasterGUID. One
 * parent ProjectInfo is linked through ProjectID. Child getters load lazily and register the
 * collection for post-save, so ApplyPostSaveKeys can stamp the master key onto newly added
 * children after this row is saved. The parent is registered for pre-save, so ApplyPreSaveKeys
 * copies its key into ProjectID first. Static prefetch maps build inner-join chains, and deletes
 * record a tombstone row in the owning collection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SalesMasterData))]
	[XmlType("SalesMasterData")]
	public class SalesMasterData : esSalesMasterData
	{
		/// <summary>
		/// Cached child collections; each stays null until its getter first runs or after the
		/// property is set to null.
		/// </summary>
		private DocumentsCollection _DocumentsCollectionByFKSalesMasterData;
		private SalesRowDataCollection _SalesRowDataCollectionByFKMaster;

		/// <summary>
		/// A new entity starts with all twelve user flags set to false.
		/// </summary>
		public SalesMasterData()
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

		#region Collection Properties
		
		/// <summary>
		/// Each get returns a new map that ties the Documents column FK_SalesMasterData to this
		/// table's SalesMasterGUID, with the delegate building the join.
		/// </summary>
		public static esPrefetchMap Prefetch_DocumentsCollectionByFKSalesMasterData
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DocumentsCollectionByFKSalesMasterData_Delegate;
				map.PropertyName = "DocumentsCollectionByFKSalesMasterData";
				map.MyColumnName = "FK_SalesMasterData";
				map.ParentColumnName = "SalesMasterGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Builds one step of a prefetch path. It reuses the child query passed in data.You or
		/// creates one with a fresh alias, and the first step makes it Root. It then inner-joins a
		/// new parent query on SalesMasterGUID equal to FKSalesMasterData and returns the parent in
		/// data.You, so a further step joins from it.
		/// </summary>
		static private void DocumentsCollectionByFKSalesMasterData_Delegate(esPrefetchParameters data)
		{
			SalesMasterDataQuery parent = new SalesMasterDataQuery(data.NextAlias());
			// The as cast yields null if data.You holds a query of another type.
			DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.SalesMasterGUID == me.FKSalesMasterData);
			data.You = parent;
		}
		
		[XmlIgnore]
		public DocumentsCollection DocumentsCollectionByFKSalesMasterData
		{
			get
			{
				// Creation and loading happen once, so a later change of SalesMasterGUID does not
				// reload the cached collection.
				if(this._DocumentsCollectionByFKSalesMasterData == null)
				{
					this._DocumentsCollectionByFKSalesMasterData = new DocumentsCollection();
					// Sharing the connection name makes child loads and saves use this entity's
					// connection.
					this._DocumentsCollectionByFKSalesMasterData.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DocumentsCollectionByFKSalesMasterData", this._DocumentsCollectionByFKSalesMasterData);
					// Without a key, for example on an unsaved new entity, the collection stays
					// empty and no foreign key is recorded.
					if (this.SalesMasterGUID.HasValue) {
						// With lazy loading disabled the query is skipped, but the fks entry is
						// still added, so rows added later get the key.
						if(!this.es.IsLazyLoadDisabled)
						{
					   		this._DocumentsCollectionByFKSalesMasterData.Query.Where(this._DocumentsCollectionByFKSalesMasterData.Query.FKSalesMasterData == this.SalesMasterGUID);
							this._DocumentsCollectionByFKSalesMasterData.Query.Load();
						}
						// Auto-hookup Foreign Keys
						this._DocumentsCollectionByFKSalesMasterData.fks.Add("FK_SalesMasterData", this.SalesMasterGUID);
					}
				}

				return this._DocumentsCollectionByFKSalesMasterData;
			}
			
			set 
			{ 
				// Only null is accepted. It drops the cache and its post-save registration, so the
				// next get creates and loads a fresh collection.
				if(value != null) throw new Exception("'value' Must be null");
				if(this._DocumentsCollectionByFKSalesMasterData != null) 
				{ 
					this.RemovePostSave("DocumentsCollectionByFKSalesMasterData"); 
					this._DocumentsCollectionByFKSalesMasterData = null;
					this.OnPropertyChanged("DocumentsCollectionByFKSalesMasterData");
				}
			} 
		}
		
		public static esPrefetchMap Prefetch_SalesRowDataCollectionByFKMaster
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = SalesRowDataCollectionByFKMaster_Delegate;
				map.PropertyName = "SalesRowDataCollectionByFKMaster";
				map.MyColumnName = "FK_Master";
				map.ParentColumnName = "SalesMasterGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the documents delegate, on SalesRowData's FKMaster column.
		/// </summary>
		static private void SalesRowDataCollectionByFKMaster_Delegate(esPrefetchParameters data)
		{
			SalesMasterDataQuery parent = new SalesMasterDataQuery(data.NextAlias());
			SalesRowDataQuery me = data.You != null ? data.You as SalesRowDataQuery : new SalesRowDataQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.SalesMasterGUID == me.FKMaster);
			data.You = parent;
		}
		
		[XmlIgnore]
		public SalesRowDataCollection SalesRowDataCollectionByFKMaster
		{
			get
			{
				if(this._SalesRowDataCollectionByFKMaster == null)
				{
					this._SalesRowDataCollectionByFKMaster = new SalesRowDataCollection();
					this._SalesRowDataCollectionByFKMaster.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SalesRowDataCollectionByFKMaster", this._SalesRowDataCollectionByFKMaster);
					if (this.SalesMasterGUID.HasValue) {
						if(!this.es.IsLazyLoadDisabled)
						{
					   		this._SalesRowDataCollectionByFKMaster.Query.Where(this._SalesRowDataCollectionByFKMaster.Query.FKMaster == this.SalesMasterGUID);
							this._SalesRowDataCollectionByFKMaster.Query.Load();
						}
						// Auto-hookup Foreign Keys
						this._SalesRowDataCollectionByFKMaster.fks.Add("FK_Master", this.SalesMasterGUID);
					}
				}

				return this._SalesRowDataCollectionByFKMaster;
			}
			
			set 
			{ 
				if(value != null) throw new Exception("'value' Must be null");
				if(this._SalesRowDataCollectionByFKMaster != null) 
				{ 
					this.RemovePostSave("SalesRowDataCollectionByFKMaster"); 
					this._SalesRowDataCollectionByFKMaster = null;
					this.OnPropertyChanged("SalesRowDataCollectionByFKMaster");
				}
			} 
		}
		
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			get
			{
				// Returns null whenever lazy loading is disabled, even if a parent was assigned
				// through the setter.
				if(this.es.IsLazyLoadDisabled) return null;
				
				// Loads only once while ProjectID has a value; a later change of ProjectID does
				// not refresh the cached parent.
				if(this._UpToProjectInfoByProjectID == null
					&& ProjectID != null					)
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					// Pre-save registration lets the parent be saved ahead of this entity, after
					// which ApplyPreSaveKeys copies its key.
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);				
					this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
					this._UpToProjectInfoByProjectID.Query.Load();
				}
				return this._UpToProjectInfoByProjectID;
			}
			
			set
			{
				// The old registration is removed first, so a replaced parent is no longer saved
				// along with this entity.
				this.RemovePreSave("UpToProjectInfoByProjectID");
				
				// Compares references before the assignment, so the change event fires only when a
				// different object or null is set.
				bool changed = this._UpToProjectInfoByProjectID != value;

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
		
		#region Protected Overrides
		/// <summary>
		/// Describes the two child collections for hierarchical binding; the new instances tell the
		/// descriptor each collection's row type.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKSalesMasterData", typeof(DocumentsCollection), new Documents()));
			props.Add(new esPropertyDescriptor(this, "SalesRowDataCollectionByFKMaster", typeof(SalesRowDataCollection), new SalesRowData()));
			return props;
		}
		

		
		/// <summary>
		/// Maps a prefetch property name to its collection through the lazy getters; an unknown
		/// name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			
			switch(name)
			{
				case "DocumentsCollectionByFKSalesMasterData":
					coll = this.DocumentsCollectionByFKSalesMasterData;
					break;
				case "SalesRowDataCollectionByFKMaster":
					coll = this.SalesRowDataCollectionByFKMaster;
					break;
			}

			return coll;
		}
		
		override protected void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows; reading the parent's key here, after the parent's
			// pre-save, lets a key set on that save reach ProjectID.
			if(!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}
		
		/// <summary>
		/// Only rows flagged as added receive the key; existing rows keep their current value.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach (esEntity obj in coll)
			{
				if (obj.es.IsAdded)
				{
					obj.SetProperty(key, value);
				}
			}
		}

		/// <summary>
		/// Runs after this entity is saved and writes SalesMasterGUID into the foreign key of new
		/// children, only for collections that were actually created.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			if(this._DocumentsCollectionByFKSalesMasterData != null)
			{
				Apply(this._DocumentsCollectionByFKSalesMasterData, "FKSalesMasterData", this.SalesMasterGUID);
			}
			if(this._SalesRowDataCollectionByFKMaster != null)
			{
				Apply(this._SalesRowDataCollectionByFKMaster, "FKMaster", this.SalesMasterGUID);
			}
		}

		#endregion

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new SalesMasterData();
		}
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges before MarkAsDeleted makes the
		/// entity count as an existing row, so Save issues a delete for that key rather than an
		/// insert.
		/// </summary>
		public static void Delete(System.Guid salesMasterGUID)
		{
			SalesMasterData entity = new SalesMasterData();
			entity.SalesMasterGUID = salesMasterGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the other overload, with the access type passed on to Save.
		/// </summary>
		public static void Delete(System.Guid salesMasterGUID, esSqlAccessType sqlAccessType)
		{
			SalesMasterData entity = new SalesMasterData();
			entity.SalesMasterGUID = salesMasterGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// When the entity belongs to a collection, a tombstone with the deleted key, the local
		/// time and a new Id is added before the base marking. An entity without a collection gets
		/// none.
		/// </summary>
		public override void MarkAsDeleted()
		{
			SalesMasterDataCollection myColl = (SalesMasterDataCollection)this.GetCollection();
			if (myColl != null)
			{
				SalesMasterDataTombstones tomb = myColl.GetTombstonesCollection().AddNew();
				tomb.DeletedDate = DateTime.Now;
				tomb.DeletedPK = this.SalesMasterGUID;
				tomb.Id = Guid.NewGuid();
			}
			
			base.MarkAsDeleted();
		}
		



		/// <summary>
		/// Allows a SalesMasterData to be used wherever a proxy stub is expected by wrapping it in
		/// a new stub.
		/// </summary>
		public static implicit operator SalesMasterDataProxyStub(SalesMasterData entity)
		{
			return new SalesMasterDataProxyStub(entity);
		}
	}
}
