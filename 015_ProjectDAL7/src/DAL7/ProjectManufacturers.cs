/*
 * Entity for a manufacturer row that writes a tombstone into its parent collection when marked
 * deleted and exposes the equipment rows that point to it through FK_Manufacturer. The equipment
 * collection is created on first access, loaded by ManuGUID unless lazy loading is off, and
 * registered for post-save. After the manufacturer is saved, ApplyPostSaveKeys copies ManuGUID
 * into newly added equipment rows. A prefetch map and its delegate let the same relation be loaded
 * ahead of time through a join.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectManufacturers")]
	[DataContract]
	[KnownType(typeof(ProjectManufacturers))]
	[DebuggerDisplay("Data = {Debug}")]
	public class ProjectManufacturers : esProjectManufacturers
	{
        /// <summary>
        /// Cached child collection; null until the property getter first runs or after the setter
        /// clears it.
        /// </summary>
        private ProjectEquipmentCollection _ProjectEquipmentCollectionByFKManufacturer;

        #region Tombstoning override

        /// <summary>
        /// The tombstone records the deletion time, the deleted key and a fresh Id, and is added
        /// before the base call marks the row itself; when GetCollection yields null, no tombstone
        /// is written.
        /// </summary>
        public override void MarkAsDeleted()
        {
            ProjectManufacturersCollection parentCollection = (ProjectManufacturersCollection)this.GetCollection();

            if (parentCollection != null)
            {
                ProjectManufacturersTombstones ts = (ProjectManufacturersTombstones)parentCollection.GetTombstonesCollection().AddNew();

                ts.DeletedDate = DateTime.Now;
                ts.DeletedPK = this.ManuGUID;
                ts.Id = Guid.NewGuid();
            }

            base.MarkAsDeleted();
        }
        #endregion
        
        public ProjectManufacturers()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
        
        
        #region CreateInstance Override
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ProjectManufacturers();
		}
		#endregion
		
        
        #region Static Quick Delete Methods

		/// <summary>
		/// The entity is built from the key alone, and AcceptChanges makes it count as an existing
		/// unchanged row, so MarkAsDeleted followed by Save issues a delete rather than an insert.
		/// </summary>
		public static void Delete(System.Guid manuGUID)
		{
			ProjectManufacturers entity = new ProjectManufacturers();

			// Set the items you want to delete
			entity.ManuGUID = manuGUID;

			entity.AcceptChanges();

			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but the save uses the given SQL access type.
		/// </summary>
		public static void Delete(System.Guid manuGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ProjectManufacturers entity = new ProjectManufacturers();

			// Set the items you want to delete
			entity.ManuGUID = manuGUID;

			entity.AcceptChanges();

			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Proxy Stub
		public static implicit operator ProjectManufacturersProxyStub(ProjectManufacturers entity)
		{
			return new ProjectManufacturersProxyStub(entity);
		}
		#endregion

		#region Prefetch Config Objects
		
		#region ProjectEquipmentCollectionByFKManufacturer
		/// <summary>
		/// Describes a one-column link in which equipment's FK_Manufacturer matches this entity's
		/// ManuGUID; the delegate below builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_ProjectEquipmentCollectionByFKManufacturer
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ProjectEquipmentCollectionByFKManufacturer_Delegate;
				map.PropertyName = "ProjectEquipmentCollectionByFKManufacturer";
				map.MyColumnName = "FK_Manufacturer";			
				map.ParentColumnName = "ManuGUID";			
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Each call joins a new manufacturers query onto the root on ManuGUID = FKManufacturer.
		/// The first call makes the equipment query the root, and data.You is left pointing at the
		/// manufacturers query so that a deeper level can join from it.
		/// </summary>
		static private void ProjectEquipmentCollectionByFKManufacturer_Delegate(esPrefetchParameters data)
		{
			ProjectManufacturersQuery parent = new ProjectManufacturersQuery(data.NextAlias());

			ProjectEquipmentQuery me = data.You != null ? data.You as ProjectEquipmentQuery : new ProjectEquipmentQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

		    data.Root.InnerJoin(parent).On(parent.ManuGUID == me.FKManufacturer);

			data.You = parent;
		}
		#endregion
		
		#region ProjectEquipmentCollectionByFKManufacturer
		[XmlIgnore]
		public ProjectEquipmentCollection ProjectEquipmentCollectionByFKManufacturer
		{
			get
			{
				if(this._ProjectEquipmentCollectionByFKManufacturer == null)
				{
					this._ProjectEquipmentCollectionByFKManufacturer = new ProjectEquipmentCollection();
					this._ProjectEquipmentCollectionByFKManufacturer.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ProjectEquipmentCollectionByFKManufacturer", this._ProjectEquipmentCollectionByFKManufacturer);
				
					// Without a key there is nothing to filter on, so the collection stays empty
					// and no foreign key is recorded.
					if (this.ManuGUID != null)
					{
						// With lazy loading disabled, the collection is created empty but the
						// foreign key is still recorded under FK_Manufacturer.
						if (!this.es.IsLazyLoadDisabled)
						{
							this._ProjectEquipmentCollectionByFKManufacturer.Query.Where(this._ProjectEquipmentCollectionByFKManufacturer.Query.FKManufacturer == this.ManuGUID);
							this._ProjectEquipmentCollectionByFKManufacturer.Query.Load();
						}

                        this._ProjectEquipmentCollectionByFKManufacturer.fks.Add("FK_Manufacturer", this.ManuGUID);
					}
				}

				return this._ProjectEquipmentCollectionByFKManufacturer;
			}
			
			set
			{
				// Only null may be assigned; it drops the cached collection and its post-save
				// registration, and the next get builds and loads a fresh one.
				if (value != null) throw new Exception("'value' Must be null");
				
				if(this._ProjectEquipmentCollectionByFKManufacturer != null) 
				{ 
					this.RemovePostSave("ProjectEquipmentCollectionByFKManufacturer"); 
					this._ProjectEquipmentCollectionByFKManufacturer = null;
					
					this.OnPropertyChanged("ProjectEquipmentCollectionByFKManufacturer");
				}
			}
		}
		#endregion
		
	    /// <summary>
	    /// Returns the child collection for the one known prefetch property name, and null for any
	    /// other name.
	    /// </summary>
	    override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
	    {
	        esEntityCollectionBase coll = null;
		
	        if(name == "ProjectEquipmentCollectionByFKManufacturer")
	        {
	            coll = this.ProjectEquipmentCollectionByFKManufacturer;
	        }		
	        return coll;
	    }
	    
        /// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
	    protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
						
			props.Add(new esPropertyDescriptor(this, "ProjectEquipmentCollectionByFKManufacturer", typeof(ProjectEquipmentCollection), new ProjectEquipment()));

			return props;
		}
					
		/// <summary>
		/// Only added rows get the value, so existing children keep their stored foreign keys.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, String key, Object value)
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
		/// After this entity is saved, its ManuGUID is pushed into FKManufacturer of new equipment
		/// rows; nothing happens if the collection was never created.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._ProjectEquipmentCollectionByFKManufacturer != null)
			{
				Apply(this._ProjectEquipmentCollectionByFKManufacturer, "FKManufacturer", this.ManuGUID); 
			}
		}
		#endregion
	}
}
