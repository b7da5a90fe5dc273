/*
 * Maps a format-master row to an entity that records a tombstone in its owning collection's
 * tombstones collection when deleted, so a later sync can spread the delete. It also exposes the
 * detail rows whose FK_CableFormatMaster matches this row's FormatGUID. That detail collection is
 * created on first read and registered for post-save. After the master saves, ApplyPostSaveKeys
 * writes FormatGUID into any newly added detail rows. The same relation is described to the
 * prefetch machinery through a join map and a delegate.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CableNoFormatMaster' table
	/// </summary>
	
	[Serializable,
	System.Diagnostics.DebuggerDisplay("Data = {Debug}"),
	System.Xml.Serialization.XmlType("CableNoFormatMaster"),
	System.Runtime.Serialization.KnownType(typeof(CableNoFormatMaster)),
	System.Runtime.Serialization.DataContract]
	public class CableNoFormatMaster : esCableNoFormatMaster
	{
		/// <summary>
		/// Cached detail collection; it stays null until the property getter first runs, and the
		/// setter resets it to null.
		/// </summary>
		private CableNoFormatDetailCollection _CableNoFormatDetailCollectionByFKCableFormatMaster;

		public CableNoFormatMaster()
		{
			// New entities start with SelectedFormat set to false rather than null.
			this.SelectedFormat = (System.Nullable<bool>) false;
		}

		/// <summary>
		/// When the entity belongs to a collection, a tombstone holding the deleted key, the
		/// current time and a fresh id is queued in that collection's tombstones collection before
		/// the normal delete marking. A free-standing entity gets no tombstone.
		/// </summary>
		public override void MarkAsDeleted()
		{
			CableNoFormatMasterCollection parentColl =  (CableNoFormatMasterCollection)this.GetCollection();
			if (parentColl != null)
			{
				CableNoFormatMasterTombstones ts = parentColl.GetTombstonesCollection().AddNew();
				ts.DeletedDate = (System.Nullable<System.DateTime>) System.DateTime.Now;
				ts.DeletedPK = this.FormatGUID;
				ts.Id = (System.Nullable<System.Guid>) System.Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}	
		}

		public override esEntity CreateInstance()
		{
			return new CableNoFormatMaster();
		}

		/// <summary>
		/// Builds an entity holding only the key. AcceptChanges puts it in an unchanged, existing
		/// state rather than an added one, so MarkAsDeleted turns it into a delete by key that Save
		/// then issues.
		/// </summary>
		public static void Delete(System.Guid formatGUID)
		{	
			CableNoFormatMaster entity = new CableNoFormatMaster();
			entity.FormatGUID = (System.Guid?)formatGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the other Delete overload, but passes the given access type to Save.
		/// </summary>
		public static void Delete(System.Guid formatGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			CableNoFormatMaster entity = new CableNoFormatMaster();
			entity.FormatGUID = (System.Guid?)formatGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator CableNoFormatMasterProxyStub(CableNoFormatMaster entity)
		{
			return new CableNoFormatMasterProxyStub(entity);
		}

		#region OTHER 1:N Association Prefetch Properties
		/// <summary>
		/// Describes the detail relation to prefetch: the detail column FK_CableFormatMaster joins
		/// to this table's FormatGUID, on a single-column key.
		/// </summary>
		public static esPrefetchMap Prefetch_CableNoFormatDetailCollectionByFKCableFormatMaster
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = CableNoFormatDetailCollectionByFKCableFormatMaster_Delegate;
				map.PropertyName = "CableNoFormatDetailCollectionByFKCableFormatMaster";
				map.MyColumnName = "FK_CableFormatMaster";
				map.ParentColumnName = "FormatGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Called for each step of a prefetch path. On the first step the detail query becomes the
		/// root. The master query is joined on the key, then handed back through You so a further
		/// step continues from the master.
		/// </summary>
		private static void CableNoFormatDetailCollectionByFKCableFormatMaster_Delegate(esPrefetchParameters data)
		{
			CableNoFormatMasterQuery parent = new CableNoFormatMasterQuery(data.NextAlias());
			CableNoFormatDetailQuery me = data.You != null ? data.You as CableNoFormatDetailQuery : new CableNoFormatDetailQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me; 
			}

			data.Root.InnerJoin(parent).On( parent.FormatGUID == me.FKCableFormatMaster );

			data.You = parent;
		}
		#endregion

		/// <summary>
		/// When first read, creates the detail collection on the same connection name and registers
		/// it for post-save. If FormatGUID is null, it returns an empty collection with no recorded
		/// foreign key. Otherwise it loads the matching rows, unless lazy loading is disabled, and
		/// records the key so rows added to it get the foreign key.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CableNoFormatDetailCollection CableNoFormatDetailCollectionByFKCableFormatMaster
		{
			get
			{
				if(this._CableNoFormatDetailCollectionByFKCableFormatMaster == null)
				{
					this._CableNoFormatDetailCollectionByFKCableFormatMaster = new CableNoFormatDetailCollection();
					this._CableNoFormatDetailCollectionByFKCableFormatMaster.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CableNoFormatDetailCollectionByFKCableFormatMaster", this._CableNoFormatDetailCollectionByFKCableFormatMaster);
				
					if (this.FormatGUID != null)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							this._CableNoFormatDetailCollectionByFKCableFormatMaster.Query.Where(this._CableNoFormatDetailCollectionByFKCableFormatMaster.Query.FKCableFormatMaster == this.FormatGUID);
							this._CableNoFormatDetailCollectionByFKCableFormatMaster.Query.Load();
						}

						this._CableNoFormatDetailCollectionByFKCableFormatMaster.fks.Add("FK_CableFormatMaster", this.FormatGUID);
					}
				}

				return this._CableNoFormatDetailCollectionByFKCableFormatMaster;
			}
			
			// Only null is accepted; it drops the cached collection and its post-save
			// registration, so the next read rebuilds and reloads it.
			set 
			{ 
				if(value != null)
				{
					throw new Exception("'value' Must be null");
				}

				if(this._CableNoFormatDetailCollectionByFKCableFormatMaster != null)
				{
					this.RemovePostSave("CableNoFormatDetailCollectionByFKCableFormatMaster");
					this._CableNoFormatDetailCollectionByFKCableFormatMaster = null;
					this.OnPropertyChanged("CableNoFormatDetailCollectionByFKCableFormatMaster");
				}
			} 
		}

		/// <summary>
		/// Only the one known relation name yields a collection, reached through the lazy getter;
		/// any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if(name == "CableNoFormatDetailCollectionByFKCableFormatMaster")
			{
				coll = this.CableNoFormatDetailCollectionByFKCableFormatMaster;
			}
			
			return coll;
		}
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "CableNoFormatDetailCollectionByFKCableFormatMaster", typeof(CableNoFormatDetailCollection), new CableNoFormatDetail()));
			
			return props;
		}

		#region Apply Post Save Keys
		/// <summary>
		/// Only rows still in the added state get the key; rows that already exist keep their
		/// stored foreign key.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach(esEntity e in coll)
			{
				// The Key Wasn't set so set it
				if(e.es.IsAdded)
				{
					e.SetProperty(key, value);
				}
			}
		}

		/// <summary>
		/// Skipped when the detail collection was never read, since then no detail rows can be
		/// pending.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{			
			if (this._CableNoFormatDetailCollectionByFKCableFormatMaster != null)
			{
				Apply(this._CableNoFormatDetailCollectionByFKCableFormatMaster, "FKCableFormatMaster", this.FormatGUID);
			}		
		}
		#endregion
		
	}
}
