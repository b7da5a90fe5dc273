/*
 * Entity for one name-format master row, keyed by FormatGUID. Deleting it inside a collection adds
 * a tombstone row to that collection, and the sync routine later compares those tombstones with
 * ModifiedOn. Its child SysNameFormatDetail rows are linked where FK_SysNameFormatDetail equals
 * FormatGUID. They are reached through a lazily loaded collection property or through a prefetch
 * map that joins detail queries to this table. After a save, ApplyPostSaveKeys copies FormatGUID
 * into any detail rows still in the added state, so new children point at their parent.
 */
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [System.Runtime.Serialization.DataContractAttribute]
    [System.Runtime.Serialization.KnownType(typeof(global::AldaVio.ProjectFile.DAL.SysNameFormatMaster))]
    [System.Xml.Serialization.XmlType("SysNameFormatMaster")]
	public class SysNameFormatMaster : esSysNameFormatMaster
	{
		/// <summary>
		/// Backing field for the lazily created detail collection; it stays null until the property
		/// getter first runs or after the property is set to null.
		/// </summary>
		SysNameFormatDetailCollection _SysNameFormatDetailCollectionByFKSysNameFormatDetail;

		public SysNameFormatMaster() 
		{             			
			// New entities start with SelectedFormat set to false rather than null.
			this.SelectedFormat = (bool?)false;
		}

		/// <summary>
		/// Creates an audit trail record when the entity belongs to a collection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// GetCollection gives the owning SysNameFormatMasterCollection, if any; a standalone
			// entity skips the tombstone and only runs the base deletion.
			SysNameFormatMasterCollection parent = (SysNameFormatMasterCollection)this.GetCollection();
			
			if (parent != null)
			{
				// The tombstone is only added to the parent's tombstone collection here; it is
				// written when that collection's Save runs, which saves tombstones before the
				// rows.
				SysNameFormatMasterTombstones deleteRecord = parent.GetTombstonesCollection().AddNew();
				
				// Local time is stored because Sync compares this value with ModifiedOn, which the
				// collection's Save also stamps with DateTime.Now.
				deleteRecord.DeletedDate = System.DateTime.Now;
				deleteRecord.DeletedPK = this.FormatGUID;
		        deleteRecord.Id = System.Guid.NewGuid();
			}
		
			base.MarkAsDeleted();
		}

        #region Data Property

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        #endregion

		#region CreateInstance

        public override EntitySpaces.Core.esEntity CreateInstance()
        {
			return new SysNameFormatMaster();
        }

        #endregion

        /// <summary>
        /// Will mark as deleted the item having the same PK as the one passed in
        /// </summary>
        /// <param name="formatGUID"></param>
		static public void Delete(System.Guid formatGUID)
		{
			// A key-only entity is built, so no read from the database is needed before deleting.
			SysNameFormatMaster entity = new SysNameFormatMaster();
			entity.FormatGUID = formatGUID;
			// AcceptChanges puts the new entity in the unchanged state, so MarkAsDeleted and Save
			// act on the stored row with this key instead of on an unsaved added row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

        /// <summary>
        /// Will mark as deleted the item having the same PK as the one passed in
        /// </summary>
		static public void Delete(System.Guid formatGUID, esSqlAccessType sqlAccessType)
		{
			// Same steps as the single-argument Delete, but Save passes the chosen SQL access type
			// on.
			SysNameFormatMaster entity = new SysNameFormatMaster();
			entity.FormatGUID = formatGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Cast

		/// <summary>
		/// Allows you to cast a SysNameFormatMaster object as a SysNameFormatMasterProxyStub object.
		/// </summary>
        static public implicit operator SysNameFormatMasterProxyStub(SysNameFormatMaster entity)
		{
			return new SysNameFormatMasterProxyStub(entity);
		}
	
		#endregion

		#region Delegates

        /// <summary>
        /// Each read builds a new map describing the parent-child link: detail column
        /// FK_SysNameFormatDetail matches this table's single-column key FormatGUID, and the
        /// delegate below builds the join.
        /// </summary>
        static public esPrefetchMap Prefetch_SysNameFormatDetailCollectionByFKSysNameFormatDetail
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = SysNameFormatDetailCollectionByFKSysNameFormatDetail_Delegate;
                map.PropertyName = "SysNameFormatDetailCollectionByFKSysNameFormatDetail";
                map.MyColumnName = "FK_SysNameFormatDetail";
                map.ParentColumnName = "FormatGUID";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        static private void SysNameFormatDetailCollectionByFKSysNameFormatDetail_Delegate(esPrefetchParameters data)
        {
            SysNameFormatMasterQuery parent = new SysNameFormatMasterQuery(data.NextAlias());
            // On the first level no detail query exists yet, so one is created with a fresh alias;
            // deeper levels reuse the query handed in as You.
            SysNameFormatDetailQuery me = data.You != null ? data.You as SysNameFormatDetailQuery : new SysNameFormatDetailQuery(data.NextAlias());

            // The first query used becomes the root that every later join hangs from.
            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On(parent.FormatGUID == me.FKSysNameFormatDetail);
            // The parent query becomes You, so a further prefetch level joins from this master
            // table.
            data.You = parent;
        }

		#endregion
		
		#region SysNameFormatDetailCollectionByFKSysNameFormatDetail - Zero To Many
		
		/// <summary>
		/// <para>Zero or more instances of SysNameFormatDetail can have <c>FK_SysNameFormatDetail</c> equal to <c>SysNameFormatMaster.FormatGUID</c>.</para>
		/// <para>In other words, <c>SysNameFormatMaster</c> can have zero to many <c>SysNameFormatDetail</c> objects.</para>
		/// <para>
		/// In EntitySpaces, collections that are part of a property are lazy loading.  This
		/// means the actual query is done when you access the property.
		/// </para>
		/// </summary>
        [XmlIgnore]
		public SysNameFormatDetailCollection SysNameFormatDetailCollectionByFKSysNameFormatDetail 
		{
			get
			{
				// The query runs only on first access; later reads return the cached collection
				// even if FormatGUID has changed since.
				if(_SysNameFormatDetailCollectionByFKSysNameFormatDetail == null)
				{
					_SysNameFormatDetailCollectionByFKSysNameFormatDetail = new SysNameFormatDetailCollection();	
		            _SysNameFormatDetailCollectionByFKSysNameFormatDetail.es.Connection.Name = this.es.Connection.Name;
					// Registering the collection for post-save lets ApplyPostSaveKeys fill in the
					// parent key on added details after this entity is saved.
					this.SetPostSave("SysNameFormatDetailCollectionByFKSysNameFormatDetail", _SysNameFormatDetailCollectionByFKSysNameFormatDetail);
				
					// With no FormatGUID, the collection is returned empty and unfiltered, and no
					// foreign key value is recorded for it.
					if (this.FormatGUID.HasValue)
					{
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            _SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.Where(_SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.FKSysNameFormatDetail == this.FormatGUID);
                            _SysNameFormatDetailCollectionByFKSysNameFormatDetail.Query.Load();
                        }

						// The foreign key value is recorded even when lazy loading is disabled and
						// nothing was loaded.
						_SysNameFormatDetailCollectionByFKSysNameFormatDetail.fks.Add("FK_SysNameFormatDetail", this.FormatGUID);
					}
				}

				return _SysNameFormatDetailCollectionByFKSysNameFormatDetail;
			}
			
			set
			{ 
				// Only null is accepted; assigning null drops the cached collection so the next
				// read creates and loads it again.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(_SysNameFormatDetailCollectionByFKSysNameFormatDetail != null) 
				{ 
					this.RemovePostSave("SysNameFormatDetailCollectionByFKSysNameFormatDetail");
					_SysNameFormatDetailCollectionByFKSysNameFormatDetail = null;
					
					this.OnPropertyChanged("SysNameFormatDetailCollectionByFKSysNameFormatDetail");
				}
			} 
		}

		#endregion
		
		/// <summary>
		/// The one known name returns the property, which creates and possibly loads the
		/// collection; any other name gives null.
		/// </summary>
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if(name == "SysNameFormatDetailCollectionByFKSysNameFormatDetail")
			{
				coll = this.SysNameFormatDetailCollectionByFKSysNameFormatDetail;
			}

			return coll;
		}	
		
		#region Iterate Through Loaded Properties Collection

		/// <summary>
		/// Returns the descriptors of the collection properties that belong to this entity's hierarchy.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{	
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();				
			props.Add(new esPropertyDescriptor(this, "SysNameFormatDetailCollectionByFKSysNameFormatDetail", typeof(SysNameFormatDetailCollection), new SysNameFormatDetail()));		
			
			return props;
		}
				
		#endregion
		
				
		#region Apply Post Save Keys
				
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach (esEntity e in coll)
			{
				// Only added details get the key; rows already stored keep their existing
				// FK_SysNameFormatDetail value.
				if (e.es.IsAdded)
				{
					e.SetProperty(key, value);
				}
			}
		}

		override protected void ApplyPostSaveKeys()
		{		
			// Nothing is applied if the detail collection was never accessed, since the field is
			// still null.
			if(_SysNameFormatDetailCollectionByFKSysNameFormatDetail != null)
			{
				Apply(_SysNameFormatDetailCollectionByFKSysNameFormatDetail, "FKSysNameFormatDetail", this.FormatGUID);
			}
		}
				
		#endregion
		
	}
}
