/*
 * Wraps a tombstone entity collection in a serializable list of per-row stubs and converts that
 * list back into a live collection. The constructor selects rows by state and then appends the
 * collection's deleted entities. GetCollection, which the implicit operator also uses, attaches
 * each stub's entity to a new collection that it builds on first use and caches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlType(TypeName="UnassignedCablesTombstonesCollectionProxyStub")]
	public class UnassignedCablesTombstonesCollectionProxyStub
	{

		#region Constructors
		
		protected UnassignedCablesTombstonesCollectionProxyStub()
		{
			} 

		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll) : this(coll, false, false)
		{
		}
		
		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator UnassignedCablesTombstonesCollection(UnassignedCablesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}
		
		/// <summary>
		/// Unchanged rows are added only when dirtyRowsOnly is false, Modified and Added rows are
		/// always added, and other states are skipped. Example: one unchanged and two added rows
		/// plus one deleted entity with dirtyRowsOnly false give four stubs, with the deleted one
		/// last.
		/// </summary>
		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(UnassignedCablesTombstones obj in coll)
			{
				switch(obj.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new UnassignedCablesTombstonesProxyStub(obj, dirtyColumnsOnly));
						}	
						break;
					case esDataRowState.Modified:
					case esDataRowState.Added:
						Collection.Add(new UnassignedCablesTombstonesProxyStub(obj, dirtyColumnsOnly));
						break;
				}
			}
			
			// Get the deleted ones too
			if(coll.es.DeletedEntities != null)
			{
				foreach(UnassignedCablesTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new UnassignedCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// The collection is built on the first call and kept in _coll, so stubs added to
		/// Collection after that are not attached by later calls.
		/// </summary>
		public UnassignedCablesTombstonesCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new UnassignedCablesTombstonesCollection();
				
				foreach(UnassignedCablesTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
				
			}
			
			return _coll;
		}

		#region Protected Properties

		/// <summary>
		/// Excluded from XML and binary serialization, so it is rebuilt on demand after a round
		/// trip.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		private UnassignedCablesTombstonesCollection _coll;		

		#endregion
		
		
		public List<UnassignedCablesTombstonesProxyStub> Collection = new List<UnassignedCablesTombstonesProxyStub>();
	}
}
