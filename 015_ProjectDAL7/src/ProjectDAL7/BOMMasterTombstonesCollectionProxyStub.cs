/*
 * Packages an entity collection as a serializable list of per-row proxy stubs, and turns that list
 * back into a collection when asked. The constructor picks rows by their row state. GetCollection
 * attaches each stub's entity to a new collection and caches it in a non-serialized field, so a
 * deserialized instance builds its collection on first use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	#region BOMMasterTombstonesCollectionProxyStub
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "BOMMasterTombstonesCollectionProxyStub")]
	public class BOMMasterTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Excluded from both binary and XML serialization, so a deserialized stub always starts
		/// with no cached collection.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private BOMMasterTombstonesCollection _coll;
		/// <summary>
		/// Public field so serializers carry it; the constructor fills it with live rows first,
		/// then deleted ones.
		/// </summary>
		public List<BOMMasterTombstonesProxyStub> Collection = new List<BOMMasterTombstonesProxyStub>();
	
		/// <summary>
		/// Parameterless constructor for serializers, which then fill Collection directly.
		/// </summary>
		protected BOMMasterTombstonesCollectionProxyStub() { }
						
		#region CTors
		/// <summary>
		/// Default form: every live row and every column.
		/// </summary>
		public BOMMasterTombstonesCollectionProxyStub(esEntityCollection<BOMMasterTombstones> coll) : this(coll, false, false) { }		
		public BOMMasterTombstonesCollectionProxyStub(esEntityCollection<BOMMasterTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
		#endregion
		
		#region Tranforms
		/// <summary>
		/// Tranforms from a ProxyStubCollection to an EntityCollection.
		/// </summary>
		/// <param name="proxyStubCollection"></param>
		/// <returns></returns>
		public static implicit operator BOMMasterTombstonesCollection(BOMMasterTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion

		public Type GetEntityType()
		{
			return typeof(BOMMasterTombstones);
		}
		
		/// <summary>
		/// Added and Modified rows are always taken; Unchanged rows only when dirtyRowsOnly is
		/// false; any other state is skipped. For example, one Added, one Unchanged and one deleted
		/// entity with dirtyRowsOnly true gives two stubs.
		/// </summary>
		public BOMMasterTombstonesCollectionProxyStub(esEntityCollection<BOMMasterTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (BOMMasterTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new BOMMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:
					
						// Unchanged rows only when not limited to dirty rows
						if (dirtyRowsOnly == false)
							Collection.Add(new BOMMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

			// Deleted entities are appended whatever dirtyRowsOnly says, and only when the list
			// exists.
			if (coll.es.DeletedEntities != null)
			{
				foreach (BOMMasterTombstones e in coll.es.DeletedEntities)
				{
					Collection.Add(new BOMMasterTombstonesProxyStub(e, dirtyColumnsOnly));
				}
			}
		}
		
		public BOMMasterTombstonesCollection GetCollection()
		{
			// Built once; stubs added to Collection after the first call do not reach the cached
			// collection.
			if (null == this._coll)
			{
				this._coll = new BOMMasterTombstonesCollection();
				foreach (BOMMasterTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			return this._coll;
		}
	}
	#endregion
}
