/*
 * Turns an entity collection into a serializable list of per-row stubs and back again. The three
 * public constructors all end in the widest one, which picks rows by row state and then adds
 * deleted entities. GetCollection, or the implicit conversion that calls it, rebuilds a live
 * collection from those stubs once. It caches the result in a field that neither binary nor XML
 * serialization writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("SysNameFormatMasterTombstonesCollectionProxyStub")]
	[Serializable]
   	public class SysNameFormatMasterTombstonesCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private SysNameFormatMasterTombstonesCollection _coll;
	
		/// <summary>
		/// Only this list travels through serialization, and it is the sole input GetCollection
		/// reads.
		/// </summary>
		public List<SysNameFormatMasterTombstonesProxyStub> Collection = new List<SysNameFormatMasterTombstonesProxyStub>();

		protected SysNameFormatMasterTombstonesCollectionProxyStub()
		{
		}

		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll) :
			this(coll, false, false)
		{			
		}

		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll, bool dirtyRowsOnly) :
			this(coll, dirtyRowsOnly, false)
		{			
		}

		/// <summary>
		/// Delegates to GetCollection, so repeated conversions of one stub return the same cached
		/// collection.
		/// </summary>
		public static implicit operator SysNameFormatMasterTombstonesCollection(SysNameFormatMasterTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SysNameFormatMasterTombstones);
		}

		/// <summary>
		/// Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly is
		/// false, and any other state falls through the switch unused. For example, with
		/// dirtyRowsOnly true, one added row, two unchanged rows and one deleted entity yield two
		/// stubs. dirtyColumnsOnly is only handed on to each stub.
		/// </summary>
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(SysNameFormatMasterTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
						{
							Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}					
			}
			
			// Deleted entities are appended after the live rows whatever dirtyRowsOnly says.
			if(coll.es.DeletedEntities != null) 
			{ 
				foreach(SysNameFormatMasterTombstones entity in coll.es.DeletedEntities) 
				{
					Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));		
				}
			}
		}

		public SysNameFormatMasterTombstonesCollection GetCollection()
		{
			// Built only on the first call, so stubs added to Collection afterwards are not
			// attached.
			if(_coll == null)
			{
				_coll = new SysNameFormatMasterTombstonesCollection();
				
				foreach(SysNameFormatMasterTombstonesProxyStub proxyStub in Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}
			return _coll;
		}
		
	}
}
