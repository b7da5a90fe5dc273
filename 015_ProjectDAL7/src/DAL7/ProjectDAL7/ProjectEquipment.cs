/*
 * Represents an equipment row as an EntitySpaces entity, with navigation to child input and output
 * rows whose foreign key matches EquipmentGUID, and to a parent manufacturer row whose ManuGUID
 * matches FKManufacturer. Child collections are built on first access, loaded unless lazy loading
 * is disabled, and registered for post-save so that newly added children receive this row's key
 * after it is saved. The manufacturer is registered for pre-save, so its key is copied into
 * FKManufacturer before this row is written. Prefetch maps let queries join children back to
 * equipment, and deleting inside a collection also records a tombstone row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Data.Linq;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The serialization attributes let the entity travel through WCF or XmlSerializer, and
	/// DebuggerDisplay shows the Debug view below.
	/// </summary>
	[Serializable, DataContract, XmlType("ProjectEquipment"), DebuggerDisplay("Data = {Debug}"), KnownType(typeof(ProjectEquipment))]
	public class ProjectEquipment : esProjectEquipment
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		#region Nested Entities Linq to SQL

		#region ProjectInputsCollectionByFKEquip - esPrefetchMap

		/// <summary>
		/// A new map is built on each read; it pairs the child column FK_Equip with the parent
		/// column EquipmentGUID as a single-column key, and its delegate builds the join.
		/// </summary>
		static public esPrefetchMap Prefetch_ProjectInputsCollectionByFKEquip
		{
			get
			{
				return new esPrefetchMap()
				{
					PrefetchDelegate = new esPrefetchDelegate(ProjectInputsCollectionByFKEquip_Delegate),
					PropertyName = "ProjectInputsCollectionByFKEquip",
					MyColumnName = "FK_Equip",
					ParentColumnName = "EquipmentGUID",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Reuses the query passed in data.You as the child query, or creates one with a fresh
		/// alias, and makes it the root if there is none yet. It then inner-joins a new equipment
		/// query on the key and leaves that query in You, so the next level of a multi-level
		/// prefetch joins from it.
		/// </summary>
		static private void ProjectInputsCollectionByFKEquip_Delegate(esPrefetchParameters data)
		{
			ProjectEquipmentQuery parent = new ProjectEquipmentQuery(data.NextAlias());
			ProjectInputsQuery me = data.You != null ? data.You as ProjectInputsQuery : new ProjectInputsQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.EquipmentGUID == me.FKEquip);
			
			data.You = parent;
		}

		[XmlIgnore]
		public ProjectInputsCollection ProjectInputsCollectionByFKEquip
		{
			get
			{
				// The collection is created once and cached, and later reads return the same
				// instance until the setter clears it.
				if (this._ProjectInputsCollectionByFKEquip == null)
				{
					this._ProjectInputsCollectionByFKEquip = new ProjectInputsCollection();
					// The child uses this entity's named connection, so its load and saves go to
					// the same database.
					this._ProjectInputsCollectionByFKEquip.es.Connection.Name = base.es.Connection.Name;
					// The post-save registration makes the collection save after this row, which
					// lets ApplyPostSaveKeys stamp the key on new children first.
					this.SetPostSave("ProjectInputsCollectionByFKEquip", this._ProjectInputsCollectionByFKEquip);
					
					// Without a key the collection stays empty and gets no foreign-key hookup.
					if (this.EquipmentGUID != null)
					{
						// With lazy loading disabled the query is skipped and the collection
						// starts empty, but the foreign key below is still registered.
						if (!this.es.IsLazyLoadDisabled)
						{
							this._ProjectInputsCollectionByFKEquip.Query.Where(this._ProjectInputsCollectionByFKEquip.Query.FKEquip == this.EquipmentGUID);
							this._ProjectInputsCollectionByFKEquip.Query.Load();
						}

						// Auto-hook up the FK's
						this._ProjectInputsCollectionByFKEquip.fks.Add("FK_Equip", this.EquipmentGUID);
					}
				}

				return this._ProjectInputsCollectionByFKEquip;
			}

			set
			{
				// The setter only accepts null, which drops the cached collection and its
				// post-save registration so the next read rebuilds it. Any other value throws.
				if (value != null) throw new Exception("'value' Must be null");

				if (this._ProjectInputsCollectionByFKEquip != null)
				{
					base.RemovePostSave("ProjectInputsCollectionByFKEquip");
					this._ProjectInputsCollectionByFKEquip = null;
					this.OnPropertyChanged("ProjectInputsCollectionByFKEquip");
				}
			}
		}

		private ProjectInputsCollection _ProjectInputsCollectionByFKEquip;
		#endregion

		#region ProjectOutputsCollectionByFkEquipment - esPrefetchMap

		/// <summary>
		/// This map has the same shape as the inputs map, but the child column is FkEquipment.
		/// </summary>
		static public esPrefetchMap Prefetch_ProjectOutputsCollectionByFkEquipment
		{
			get
			{
				return new esPrefetchMap()
				{
					PrefetchDelegate = new esPrefetchDelegate(ProjectOutputsCollectionByFkEquipment_Delegate),
					PropertyName = "ProjectOutputsCollectionByFkEquipment",
					MyColumnName = "FkEquipment",
					ParentColumnName = "EquipmentGUID",
					IsMultiPartKey = false
				};
			}
		}

		static private void ProjectOutputsCollectionByFkEquipment_Delegate(esPrefetchParameters data)
		{
			ProjectEquipmentQuery parent = new ProjectEquipmentQuery(data.NextAlias());
			ProjectOutputsQuery me = data.You != null ? data.You as ProjectOutputsQuery : new ProjectOutputsQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.EquipmentGUID == me.FkEquipment);
			
			data.You = parent;
		}

		[XmlIgnore]
		public ProjectOutputsCollection ProjectOutputsCollectionByFkEquipment
		{
			get
			{
				// The outputs collection follows the same pattern as the inputs collection: it is
				// cached, shares the connection, is registered for post-save, and is loaded only
				// when a key exists and lazy loading is on.
				if (this._ProjectOutputsCollectionByFkEquipment == null)
				{
					this._ProjectOutputsCollectionByFkEquipment = new ProjectOutputsCollection();
					this._ProjectOutputsCollectionByFkEquipment.es.Connection.Name = base.es.Connection.Name;
					this.SetPostSave("ProjectOutputsCollectionByFkEquipment", this._ProjectOutputsCollectionByFkEquipment);
					
					if (this.EquipmentGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							this._ProjectOutputsCollectionByFkEquipment.Query.Where(this._ProjectOutputsCollectionByFkEquipment.Query.FkEquipment == this.EquipmentGUID);
							this._ProjectOutputsCollectionByFkEquipment.Query.Load();
						}

						// Auto-hook up the FK's
						this._ProjectOutputsCollectionByFkEquipment.fks.Add("FkEquipment", this.EquipmentGUID);
					}
				}

				return this._ProjectOutputsCollectionByFkEquipment;
			}

			set
			{
				// As with the inputs collection, only null is accepted, and it resets the cache.
				if (value != null) throw new Exception("'value' Must be null");

				if (this._ProjectOutputsCollectionByFkEquipment != null)
				{
					base.RemovePostSave("ProjectOutputsCollectionByFkEquipment");
					this._ProjectOutputsCollectionByFkEquipment = null;
					this.OnPropertyChanged("ProjectOutputsCollectionByFkEquipment");
				}
			}
		}

		private ProjectOutputsCollection _ProjectOutputsCollectionByFkEquipment;
		#endregion

		#region UpToProjectManufacturersByFKManufacturer - Many To One

		[XmlIgnore]
		public ProjectManufacturers UpToProjectManufacturersByFKManufacturer
		{
			get
			{
				// Unlike the child collections, this returns null whenever lazy loading is
				// disabled, even if a manufacturer was already assigned through the setter.
				if(base.es.IsLazyLoadDisabled)
				{
					return null;
				}

				// The manufacturer loads once and only when FKManufacturer has a value, and the
				// new entity is cached and returned whatever Load finds.
				if (this._UpToProjectManufacturersByFKManufacturer == null && FKManufacturer != null)
				{
					this._UpToProjectManufacturersByFKManufacturer = new ProjectManufacturers();
					this._UpToProjectManufacturersByFKManufacturer.es.Connection.Name = base.es.Connection.Name;
					// The pre-save registration makes the manufacturer save first, so
					// ApplyPreSaveKeys can copy its ManuGUID into this row.
					this.SetPreSave("UpToProjectManufacturersByFKManufacturer", this._UpToProjectManufacturersByFKManufacturer);
					this._UpToProjectManufacturersByFKManufacturer.Query.Where(this._UpToProjectManufacturersByFKManufacturer.Query.ManuGUID == this.FKManufacturer);
					this._UpToProjectManufacturersByFKManufacturer.Query.Load();
				}
				
				return this._UpToProjectManufacturersByFKManufacturer;
			}
			
			set
			{
				// The old pre-save registration is removed first. Null clears both the key and the
				// cache, while an entity copies its ManuGUID into FKManufacturer and is registered
				// again.
				base.RemovePreSave("UpToProjectManufacturersByFKManufacturer");
				
				// PropertyChanged is raised only when a different object reference is assigned.
				bool mustSetProperty = !Object.ReferenceEquals(this._UpToProjectManufacturersByFKManufacturer, value);
				
				if (value == null)
				{
					this.FKManufacturer = null;
					this._UpToProjectManufacturersByFKManufacturer = null;
				}
				else
				{
					this.FKManufacturer = value.ManuGUID;
					this._UpToProjectManufacturersByFKManufacturer = value;
					this.SetPreSave("UpToProjectManufacturersByFKManufacturer", this._UpToProjectManufacturersByFKManufacturer);
				}
				
				if (mustSetProperty)
				{
					this.OnPropertyChanged("UpToProjectManufacturersByFKManufacturer");
				}
			}
		}
		#endregion

		#endregion

		public ProjectEquipment()
		{

		}

		/// <summary>
		/// Maps a prefetch property name to its collection through the getters, which may create
		/// and load it. An unmatched name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ProjectInputsCollectionByFKEquip":
					coll = this.ProjectInputsCollectionByFKEquip;
					break;
				case "ProjectOutputsCollectionByFkEquipment":
					coll = this.ProjectOutputsCollectionByFkEquipment;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Describes both child collections for hierarchical binding, each with an empty sample
		/// entity of its item type.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "ProjectInputsCollectionByFKEquip", typeof(ProjectInputsCollection), new ProjectInputs()));
			props.Add(new esPropertyDescriptor(this, "ProjectOutputsCollectionByFkEquipment", typeof(ProjectOutputsCollection), new ProjectOutputs()));
			
			return props;
		}
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped. Otherwise the manufacturer's key, which may have been set
			// when it saved first, is copied in.
			if(!this.es.IsDeleted && this._UpToProjectManufacturersByFKManufacturer != null)
			{
				this.FKManufacturer = this._UpToProjectManufacturersByFKManufacturer.ManuGUID;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only collections already created through their getters are touched. The names
			// FKEquip and FkEquipment are property names, unlike the column name FK_Equip used in
			// the fk hookup.
			if(this._ProjectInputsCollectionByFKEquip != null)
			{
				Apply(this._ProjectInputsCollectionByFKEquip, "FKEquip", this.EquipmentGUID);
			}
			if(this._ProjectOutputsCollectionByFkEquipment != null)
			{
				Apply(this._ProjectOutputsCollectionByFkEquipment, "FkEquipment", this.EquipmentGUID);
			}
		}
		
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach (esEntity entity in coll)
			{
				// Only rows in the added state get the key, so existing children keep their
				// current foreign key.
				if (entity.es.IsAdded)
				{
					entity.SetProperty(key, value);
				}
			}
		}
		
		/// <summary>
		/// MarkAsDeleted
		/// </summary>
		public override void MarkAsDeleted()
		{
			// When the entity sits in a collection, a tombstone is added to that collection's
			// tombstone set with local time, this key and a new id. A standalone entity records no
			// tombstone.
			ProjectEquipmentCollection thisCollection = (ProjectEquipmentCollection)this.GetCollection();
			if (thisCollection != null)
			{
				ProjectEquipmentTombstones tombstone = thisCollection.GetTombstonesCollection().AddNew();
				tombstone.DeletedDate = DateTime.Now;
				tombstone.DeletedPK = this.EquipmentGUID;
				tombstone.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}
		
		/// <summary>
		/// Returns an instance of itself.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProjectEquipment();
		}

		/// <summary>
		/// This static method deletes a record, using the specified equipmentGUID.
		/// </summary>
		/// <param name="equipmentGUID">The key we want to delete on.</param>
		public static void Delete(System.Guid equipmentGUID)
		{
			// Sets only the key and calls AcceptChanges, so the entity looks like an unchanged
			// existing row. MarkAsDeleted and Save then delete by key without loading the row, and
			// no tombstone is written because the entity is not in a collection.
			ProjectEquipment obj = new ProjectEquipment();
			obj.EquipmentGUID = equipmentGUID;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// This static method deletes a record, using the specified equipmentGUID, using the specified esSqlAccessType.
		/// </summary>
		/// <param name="equipmentGUID">The key we want to delete on.</param>
		/// <param name="sqlAccessType">An enum to determine if dynamic SQL or a stored procedure is used.</param>
		public static void Delete(System.Guid equipmentGUID, esSqlAccessType sqlAccessType)
		{
			// Works the same way as the other Delete overload, with the access type choosing
			// dynamic SQL or a stored procedure for the save.
			ProjectEquipment obj = new ProjectEquipment();
			obj.EquipmentGUID = equipmentGUID;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		/// <summary>
		/// Converts the ProjectEquipment object into a ProjectEquipmentProxyStub, which can be used for 
		/// WCF or XmlSerialization scenarios in which you need a serializable object to send through
		/// a WCF web service.
		/// </summary>
		/// <returns>ProjectEquipmentProxyStub</returns>
		public static implicit operator ProjectEquipmentProxyStub(ProjectEquipment entity)
		{
			// Each conversion wraps the entity in a new stub.
			return new ProjectEquipmentProxyStub(entity);
		}
	}
}
