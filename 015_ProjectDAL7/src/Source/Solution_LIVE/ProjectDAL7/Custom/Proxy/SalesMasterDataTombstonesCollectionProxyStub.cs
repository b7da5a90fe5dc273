/*
 * Converts an entity collection to and from a serializable list of per-entity proxy stubs. The
 * three-argument constructor walks the live rows and decides from each row's state whether to copy
 * it. It then appends the collection's deleted entities, so removals travel with the data.
 * GetCollection rebuilds a collection from the stubs on first call and caches it, and the implicit
 * conversion uses that same cached result.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("SalesMasterDataTombstonesCollectionProxyStub")]
	public class SalesMasterDataTombstonesCollectionProxyStub
	{
		#region Constructors

		protected SalesMasterDataTombstonesCollectionProxyStub()
		{
		}

		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection<SalesMasterDataTombstones> coll)
		: this(coll, false, false)
		{
		}

		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection<SalesMasterDataTombstones> coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion
		
		#region Operators
		
		public static implicit operator SalesMasterDataTombstonesCollection(SalesMasterDataTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		public Type GetEntityType()
		{
			return typeof(SalesMasterDataTombstones);
		}
		
		/// <summary>
		/// Cache for GetCollection, excluded from both serializers, so a deserialized stub starts
		/// with null here and rebuilds from Collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private SalesMasterDataTombstonesCollection _coll;
		public List<SalesMasterDataTombstonesProxyStub> Collection = new List<SalesMasterDataTombstonesProxyStub>();
		public SalesMasterDataTombstonesCollectionProxyStub(esEntityCollection<SalesMasterDataTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SalesMasterDataTombstones entity in coll)
			{
				// Unchanged rows are copied only when dirtyRowsOnly is false, while Added and
				// Modified rows are always copied; rows in any other state are skipped here.
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new SalesMasterDataTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					case esDataRowState.Added:
					case esDataRowState.Modified:
						
						this.Collection.Add(new SalesMasterDataTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

				}						
			}


			// Deleted entities are held apart from the enumerated rows, and this list may be null
			// when nothing was removed.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SalesMasterDataTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SalesMasterDataTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}	
		}		
		
		public SalesMasterDataTombstonesCollection GetCollection()
		{
			// Built once per instance, so stubs added to Collection after the first call do not
			// appear in the returned collection.
			if (this._coll == null)
			{
				this._coll = new SalesMasterDataTombstonesCollection();
				foreach (SalesMasterDataTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity((SalesMasterDataTombstones)entity.Entity);
				}
			}

			return this._coll;
		}
	}
}
