using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as a ProxyStub for the UnassignedSystemsCollection contained within the UnassignedSystemsCollectionProxyStub for Serialization. 
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "UnassignedSystemsCollectionProxyStub")]
	public class UnassignedSystemsCollectionProxyStub
	{
		#region Constructors

		/// <summary>Only used for de-serialization</summary>
		protected UnassignedSystemsCollectionProxyStub() { }

		/// <summary> 
		/// Returns a UnassignedSystemsCollectionProxyStub Object that was constructed from the backing <paramref name="coll"/>.
		/// </summary>
		/// <remarks> Marshals the Original State as well to eliminate phantoms. </remarks>
		public UnassignedSystemsCollectionProxyStub(esEntityCollection<UnassignedSystems> coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// Same as the three-argument constructor with dirtyColumnsOnly false. Passing
		/// dirtyRowsOnly true leaves out Unchanged rows but still keeps added, modified and deleted
		/// ones.
		/// </summary>
		public UnassignedSystemsCollectionProxyStub(esEntityCollection<UnassignedSystems> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion
		
		#region Auto Generated Functions/Properties

		/// <summary> Performs an implicit conversion of UnassignedSystemsCollectionProxyStub to UnassignedSystemsCollection.</summary>
		public static implicit operator UnassignedSystemsCollection(UnassignedSystemsCollectionProxyStub proxyStubCollection)
		{
			// Goes through GetCollection, so the collection is built once and cached. Later
			// conversions return that same instance.
			return proxyStubCollection.GetCollection();
		}

		/// <summary>Returns the entity type.</summary>
		/// <returns> A System.Type representation of the entity.</returns>
		public Type GetEntityType() { return typeof(UnassignedSystems); }

		/// <summary>The backing collection.</summary>
		[NonSerialized] 
		[XmlIgnore] 
		private UnassignedSystemsCollection _coll;

		/// <summary> A List of ProxyStub objects that a built from the collection.</summary>
		/// <remarks> Marshals the Original State as well to eliminate phantoms. </remarks>
		public List<UnassignedSystemsProxyStub> Collection = new List<UnassignedSystemsProxyStub>();
		#endregion

		#region Collection Initilizers

		/// <summary>
		/// Builds the list of proxy stubs from the unchanged, added and modified rows of the collection,
		/// followed by its deleted entities.
		/// </summary>
		public UnassignedSystemsCollectionProxyStub(esEntityCollection<UnassignedSystems> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Only Unchanged, Added and Modified rows are taken here; rows in any other state are
			// skipped. Deleted entities are appended after the loop, so they always come last in
			// Collection.
			foreach (UnassignedSystems e in coll)
			{
				switch (e.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new UnassignedSystemsProxyStub(e, dirtyColumnsOnly));
						}
						break;

					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new UnassignedSystemsProxyStub(e, dirtyColumnsOnly));
						break;
				}
			}

			// Deletions are sent whatever dirtyRowsOnly says, so a receiver still sees which rows
			// were removed.
			if (coll.es.DeletedEntities != null)
			{
				foreach (UnassignedSystems e in coll.es.DeletedEntities)
				{
					Collection.Add(new UnassignedSystemsProxyStub(e, dirtyColumnsOnly));
				}
			}
		}

		/// <summary> Creates a UnassignedSystemsCollection Object from the Collection List </summary>
		public UnassignedSystemsCollection GetCollection()
		{
			// _coll is built lazily on the first call. It is not serialized, so after
			// deserialization it is rebuilt from Collection. Changes to Collection after that
			// first call are not picked up.
			if (_coll == null)
			{
				_coll = new UnassignedSystemsCollection();
				foreach (UnassignedSystemsProxyStub e in Collection)
				{
					// Entities are attached in list order. Deleted ones come last, matching how
					// the constructor filled the list.
					_coll.AttachEntity(e.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
