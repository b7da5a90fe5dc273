using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as a ProxyStub for the UnassignedSystemsTombstonesCollection contained within the UnassignedSystemsTombstonesCollectionProxyStub for Serialization. 
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "UnassignedSystemsTombstonesCollectionProxyStub")]
	public class UnassignedSystemsTombstonesCollectionProxyStub
	{
		#region Constructors

		/// <summary>Only used for de-serialization</summary>
		protected UnassignedSystemsTombstonesCollectionProxyStub() { }

		/// <summary> 
		/// Returns a UnassignedSystemsTombstonesCollectionProxyStub Object that was constructed from the backing <paramref name="coll"/>.
		/// </summary>
		/// <remarks> Marshals the Original State as well to eliminate phantoms. </remarks>
		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection<UnassignedSystemsTombstones> coll)
			: this(coll, false, false)
		{
		}

		/// <summary>
		/// Delegates with dirtyColumnsOnly false. dirtyRowsOnly true drops Unchanged rows but keeps
		/// added, modified and deleted ones.
		/// </summary>
		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection<UnassignedSystemsTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion
		
		#region Auto Generated Functions/Properties

		/// <summary> Performs an implicit conversion of UnassignedSystemsTombstonesCollectionProxyStub to UnassignedSystemsTombstonesCollection.</summary>
		public static implicit operator UnassignedSystemsTombstonesCollection(UnassignedSystemsTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Returns the cached collection from GetCollection, so repeated conversions give the
			// same object.
			return proxyStubCollection.GetCollection();
		}

		/// <summary>Returns the entity type.</summary>
		/// <returns> A System.Type representation of the entity.</returns>
		public Type GetEntityType() { return typeof(UnassignedSystemsTombstones); }

		/// <summary>The backing collection.</summary>
		[NonSerialized] 
		[XmlIgnore] 
		private UnassignedSystemsTombstonesCollection _coll;

		/// <summary> A List of ProxyStub objects that a built from the collection.</summary>
		/// <remarks> Marshals the Original State as well to eliminate phantoms. </remarks>
		public List<UnassignedSystemsTombstonesProxyStub> Collection = new List<UnassignedSystemsTombstonesProxyStub>();
		#endregion

		#region Collection Initilizers

		/// <summary>
		/// Builds the list of proxy stubs from the unchanged, added and modified rows of the collection,
		/// followed by its deleted entities.
		/// </summary>
		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection<UnassignedSystemsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// The switch keeps Unchanged (unless dirtyRowsOnly), Added and Modified rows and
			// ignores any other state. Deleted entities are handled after the loop.
			foreach (UnassignedSystemsTombstones e in coll)
			{
				switch (e.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new UnassignedSystemsTombstonesProxyStub(e, dirtyColumnsOnly));
						}
						break;

					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new UnassignedSystemsTombstonesProxyStub(e, dirtyColumnsOnly));
						break;
				}
			}

			// Deletions are appended after the live rows whether or not dirtyRowsOnly is set. This
			// keeps them last and never drops them.
			if (coll.es.DeletedEntities != null)
			{
				foreach (UnassignedSystemsTombstones e in coll.es.DeletedEntities)
				{
					Collection.Add(new UnassignedSystemsTombstonesProxyStub(e, dirtyColumnsOnly));
				}
			}
		}

		/// <summary> Creates a UnassignedSystemsTombstonesCollection Object from the Collection List </summary>
		public UnassignedSystemsTombstonesCollection GetCollection()
		{
			// Built once on first use. _coll is not serialized, so after deserialization it is
			// recreated from Collection, and later edits to Collection are not reflected.
			if (_coll == null)
			{
				_coll = new UnassignedSystemsTombstonesCollection();
				foreach (UnassignedSystemsTombstonesProxyStub e in Collection)
				{
					// Attaches each stub's entity in list order. A stub with no entity gets a
					// fresh empty one through the Entity getter.
					_coll.AttachEntity(e.Entity);
				}
			}

			return _coll;
		}
		#endregion
	}
}
