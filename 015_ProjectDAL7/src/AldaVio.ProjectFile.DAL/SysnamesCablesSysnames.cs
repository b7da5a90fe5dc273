/*
 * Wraps a SysnamesCablesSysnamesTombstones entity collection as a list of per-row proxy stubs that
 * can be serialized, and turns such a list back into a collection. The three-argument constructor
 * picks rows by their state and then appends the collection's deleted entities. The other
 * constructors forward to it with false for the flags they omit. GetCollection rebuilds a
 * collection from the stubs once and caches it, and the implicit conversion goes through it.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SysNames_Cables_SysNames_Tombstones' collection
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("SysnamesCablesSysnamesTombstonesCollectionProxyStub")] 
	public class SysnamesCablesSysnamesTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Cache filled by the first GetCollection call; it is excluded from both binary and XML
		/// serialization, so a deserialized stub rebuilds it from Collection.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private SysnamesCablesSysnamesTombstonesCollection _coll;
		
		public System.Collections.Generic.List<SysnamesCablesSysnamesTombstonesProxyStub> Collection = new System.Collections.Generic.List<SysnamesCablesSysnamesTombstonesProxyStub>();

		protected SysnamesCablesSysnamesTombstonesCollectionProxyStub() 
		{
		}
		
		public SysnamesCablesSysnamesTombstonesCollectionProxyStub
		(
			EntitySpaces.Core.esEntityCollection<SysnamesCablesSysnamesTombstones> coll
		)		
			: this(coll, false, false)
		{	
		}
		
		public SysnamesCablesSysnamesTombstonesCollectionProxyStub
		(
			EntitySpaces.Core.esEntityCollection<SysnamesCablesSysnamesTombstones> coll, 
			bool dirtyRowsOnly
		)		
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesTombstonesCollection(SysnamesCablesSysnamesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
				
		public System.Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnamesTombstones);
		}

		public SysnamesCablesSysnamesTombstonesCollectionProxyStub
		(
			EntitySpaces.Core.esEntityCollection<SysnamesCablesSysnamesTombstones> coll, 
			bool dirtyRowsOnly, 
			bool dirtyColumnsOnly
		)		
		{
			foreach(SysnamesCablesSysnamesTombstones e in coll)
			{
				// Unchanged rows are kept only when dirtyRowsOnly is false; rows in any state
				// other than the three listed are skipped here, and deleted ones come from
				// DeletedEntities below.
				switch(e.RowState)
				{
						case EntitySpaces.Interfaces.esDataRowState.Unchanged:
							if(!dirtyRowsOnly)
							{
								Collection.Add(new SysnamesCablesSysnamesTombstonesProxyStub(e, dirtyColumnsOnly));
							}
							break;
						case EntitySpaces.Interfaces.esDataRowState.Added:
						case EntitySpaces.Interfaces.esDataRowState.Modified:
							Collection.Add(new SysnamesCablesSysnamesTombstonesProxyStub(e, dirtyColumnsOnly));
							break;
				}
			}

			if(coll.es.DeletedEntities != null)
			{
				foreach(SysnamesCablesSysnamesTombstones e in coll.es.DeletedEntities)
				{
					Collection.Add(new SysnamesCablesSysnamesTombstonesProxyStub(e, dirtyColumnsOnly));
				}
			}
		}
		
		public SysnamesCablesSysnamesTombstonesCollection GetCollection()
		{
			// Built only once: stubs added to Collection after the first call are not attached to
			// the cached collection.
			if(this._coll == null)
			{
				this._coll = new SysnamesCablesSysnamesTombstonesCollection();
				
				foreach(SysnamesCablesSysnamesTombstonesProxyStub e in Collection)
				{
					_coll.AttachEntity(e.Entity);
				}	
			}
			
			return this._coll;			
		}	
	}
}
