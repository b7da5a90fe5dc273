/*
 * Flattens an EntitySpaces collection of DocumentsTombstones into a serializable list of
 * per-entity proxy stubs, and turns that list back into a live collection. The full constructor
 * walks the source collection and picks rows by row state, then appends the collection's deleted
 * entities. GetCollection rebuilds a DocumentsTombstonesCollection from the stubs only once and
 * caches it, and the implicit conversion goes through it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "DocumentsTombstonesCollectionProxyStub")]
    public class DocumentsTombstonesCollectionProxyStub
    {
		/// <summary>
		/// Leaves Collection as an empty list; nothing is read from any source collection.
		/// </summary>
		protected DocumentsTombstonesCollectionProxyStub()
		{
		}
		
		public DocumentsTombstonesCollectionProxyStub(esEntityCollection<DocumentsTombstones> coll) : this(coll, false, false)
		{
		}
		
		public DocumentsTombstonesCollectionProxyStub(esEntityCollection<DocumentsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

        /// <summary>
        /// Goes through GetCollection, so repeated conversions of one stub yield the same cached
        /// collection; converting a null stub throws NullReferenceException.
        /// </summary>
        public static implicit operator DocumentsTombstonesCollection(DocumentsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		/// <summary>
		/// Return the type of the current entity. This method is used by the XmlSerialization Engine.
		/// </summary>
		/// <returns>System.Type</returns>
		public Type GetEntityType()
		{
			return typeof(DocumentsTombstones);
		}

		/// <summary>
		/// Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly is
		/// false, and any other state is skipped; e.g. 2 added, 3 unchanged and 1 deleted with
		/// dirtyRowsOnly true gives 3 stubs.
		/// </summary>
		public DocumentsTombstonesCollectionProxyStub(esEntityCollection<DocumentsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (DocumentsTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new DocumentsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new DocumentsTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					default:
						break;
				}
			}
			
			// Deleted entities are appended whatever dirtyRowsOnly says, and the null guard covers
			// a collection whose DeletedEntities is null.
			if (coll.es.DeletedEntities != null)
			{
				foreach (DocumentsTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new DocumentsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public DocumentsTombstonesCollection GetCollection()
		{
			// Built only on the first call, so stubs added to Collection afterwards do not reach
			// the cached collection.
			if (this._coll == null)
			{
				this._coll = new DocumentsTombstonesCollection();
				foreach (DocumentsTombstonesProxyStub p in this.Collection)
				{
					this._coll.AttachEntity(p.Entity);
				}
			}
			
			return this._coll;
		}
		
		public List<DocumentsTombstonesProxyStub> Collection = new List<DocumentsTombstonesProxyStub>();
		
		/// <summary>
		/// Kept out of both XML and binary serialization, so only the Collection list travels.
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		private DocumentsTombstonesCollection _coll;
    }
}
