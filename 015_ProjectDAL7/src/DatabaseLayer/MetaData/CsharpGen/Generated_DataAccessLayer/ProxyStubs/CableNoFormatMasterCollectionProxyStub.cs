/*
 * Wraps a CableNoFormatMaster collection in a serializable list of per-entity proxy stubs, and
 * turns such a list back into a collection. The constructor selects rows by their state.
 * GetCollection builds the collection from the stubs once and caches it, and the implicit
 * conversion calls GetCollection.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="CableNoFormatMasterCollectionProxyStub")]
	public class CableNoFormatMasterCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private CableNoFormatMasterCollection _coll;
		
		public List<CableNoFormatMasterProxyStub> Collection = new List<CableNoFormatMasterProxyStub>();
		
		protected CableNoFormatMasterCollectionProxyStub()
		{
		}
		
		public CableNoFormatMasterCollectionProxyStub(esEntityCollection<CableNoFormatMaster> coll)
			: this(coll, false, false)
		{
		}

		public CableNoFormatMasterCollectionProxyStub(esEntityCollection<CableNoFormatMaster> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator CableNoFormatMasterCollection(CableNoFormatMasterCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
			
		public Type GetEntityType()
		{
			return typeof(CableNoFormatMaster);
		}		
		
		public CableNoFormatMasterCollectionProxyStub(esEntityCollection<CableNoFormatMaster> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{	
			// Added and Modified rows are always copied, Unchanged rows only when dirtyRowsOnly is
			// false, and rows in any other state are skipped. For example, with dirtyRowsOnly
			// true, one added row and two unchanged rows give one stub.
			foreach (CableNoFormatMaster entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new CableNoFormatMasterProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						    Collection.Add(new CableNoFormatMasterProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}	
			
			// Deleted entities are appended after the live rows regardless of dirtyRowsOnly.
			if(coll.es.DeletedEntities != null)
			foreach (CableNoFormatMaster entity in coll.es.DeletedEntities)
				Collection.Add(new CableNoFormatMasterProxyStub(entity, dirtyColumnsOnly));
		}
			
		public CableNoFormatMasterCollection GetCollection()
		{
			// Changes made to Collection after the first call are not reflected here. Because
			// _coll is not serialized, a deserialized stub rebuilds it.
			if (this._coll == null)
			{
				this._coll = new CableNoFormatMasterCollection();
				
				foreach (CableNoFormatMasterProxyStub entity in this.Collection)
					this._coll.AttachEntity(entity.Entity);
			}

			return this._coll;
		}
	}
}
