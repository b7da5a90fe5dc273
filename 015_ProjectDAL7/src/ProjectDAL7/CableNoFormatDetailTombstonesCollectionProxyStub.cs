/*
 * Serializable snapshot of a collection as a list of per-entity proxy stubs, chosen by row state
 * and including entities the collection has deleted; the implicit conversion rebuilds a real
 * collection from those stubs, once per stub instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CableNoFormatDetailTombstonesCollectionProxyStub")]
	public class CableNoFormatDetailTombstonesCollectionProxyStub 
	{
		#region Constructors
		protected CableNoFormatDetailTombstonesCollectionProxyStub() {}
		
		public CableNoFormatDetailTombstonesCollectionProxyStub(esEntityCollection<CableNoFormatDetailTombstones> coll) : this(coll, false, false)
		{
		}

		public CableNoFormatDetailTombstonesCollectionProxyStub(esEntityCollection<CableNoFormatDetailTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion

		#region Public Static Methods
		public static implicit operator CableNoFormatDetailTombstonesCollection(CableNoFormatDetailTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(CableNoFormatDetailTombstones);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Unchanged entities are kept only when dirtyRowsOnly is false, Added and Modified ones
		/// always, and any other state is skipped in the first loop; deleted entities are then
		/// appended from es.DeletedEntities. With one unchanged, one added, one modified and one
		/// deleted entity and dirtyRowsOnly true, the list ends with three stubs.
		/// </summary>
		public CableNoFormatDetailTombstonesCollectionProxyStub(esEntityCollection<CableNoFormatDetailTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (CableNoFormatDetailTombstones obj in coll)
			{
				switch( obj.RowState )
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new CableNoFormatDetailTombstonesProxyStub(obj, dirtyColumnsOnly));
						}
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new CableNoFormatDetailTombstonesProxyStub(obj, dirtyColumnsOnly));
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (CableNoFormatDetailTombstones obj in coll.es.DeletedEntities)
				{
					this.Collection.Add(new CableNoFormatDetailTombstonesProxyStub(obj, dirtyColumnsOnly));
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the collection on the first call by attaching each stub's entity, then returns
		/// the cached one; the cache is not serialized, so a deserialized stub rebuilds it, but
		/// stubs added to Collection after the first call are not included.
		/// </summary>
		public CableNoFormatDetailTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new CableNoFormatDetailTombstonesCollection();
				foreach (CableNoFormatDetailTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return this._coll;
		}
		#endregion

		#region Public Members
		public List<CableNoFormatDetailTombstonesProxyStub> Collection = new List<CableNoFormatDetailTombstonesProxyStub>();
		#endregion
		
		#region Private Members
		[NonSerialized]
		[XmlIgnore]
		private CableNoFormatDetailTombstonesCollection _coll;
		#endregion
	}
}
