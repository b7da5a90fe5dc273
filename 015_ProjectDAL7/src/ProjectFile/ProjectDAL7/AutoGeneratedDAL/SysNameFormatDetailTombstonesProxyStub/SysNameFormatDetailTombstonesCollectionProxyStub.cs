/*
 * Builds a serializable snapshot of a SysNameFormatDetailTombstones entity collection as a list of
 * per-entity proxy stubs, and rebuilds a live collection from that list. The constructors walk the
 * source collection and then its deleted entities, wrapping each one in a proxy stub that carries
 * the dirtyColumnsOnly choice. GetCollection attaches the stubs' entities to a new collection once
 * and caches it, and the implicit conversion goes through GetCollection.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "SysNameFormatDetailTombstonesCollectionProxyStub")]
	public class SysNameFormatDetailTombstonesCollectionProxyStub
	{
		/// <summary>
		/// The rebuilt collection is only a cache and is excluded from binary and XML
		/// serialization, so it is null after deserialization and GetCollection rebuilds it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private SysNameFormatDetailTombstonesCollection _coll;
		/// <summary>
		/// Public so that XML serialization writes and reads it; this list is the whole serialized
		/// payload.
		/// </summary>
		public List<AldaVio.ProjectFile.DAL.SysNameFormatDetailTombstonesProxyStub> Collection = new List<AldaVio.ProjectFile.DAL.SysNameFormatDetailTombstonesProxyStub>();

		protected SysNameFormatDetailTombstonesCollectionProxyStub()
		{
		}

		public SysNameFormatDetailTombstonesCollectionProxyStub(
			esEntityCollection<SysNameFormatDetailTombstones> coll) : this(coll, false, false)
		{
		}
		
		public SysNameFormatDetailTombstonesCollectionProxyStub( 
			esEntityCollection<SysNameFormatDetailTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		
		public static implicit operator SysNameFormatDetailTombstonesCollection(SysNameFormatDetailTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(SysNameFormatDetailTombstones);
		}

		public SysNameFormatDetailTombstonesCollectionProxyStub( 
			esEntityCollection<SysNameFormatDetailTombstones> coll, 
				bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows
			// are always kept, and rows in any other state are skipped here. Example: with
			// dirtyRowsOnly true, a collection of one Unchanged and one Modified row yields one
			// stub.
			foreach (SysNameFormatDetailTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:	if (!dirtyRowsOnly)
											{
												this.Collection.Add(new SysNameFormatDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
											}
											break;
					
					case esDataRowState.Added:
					case esDataRowState.Modified:	this.Collection.Add(new SysNameFormatDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
											break;
											
				}
			}

			// Deleted entities sit in a separate list and are appended after the live rows
			// whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SysNameFormatDetailTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SysNameFormatDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}
		
		public SysNameFormatDetailTombstonesCollection GetCollection()
		{
			// Built only on the first call; stubs added to Collection after that are not attached
			// to the cached collection.
			if (this._coll == null)
			{
				this._coll = new SysNameFormatDetailTombstonesCollection();
				foreach (SysNameFormatDetailTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
