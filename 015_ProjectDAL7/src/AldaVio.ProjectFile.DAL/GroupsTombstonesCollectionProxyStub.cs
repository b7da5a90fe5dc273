namespace AldaVio.ProjectFile.DAL
{
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;

    using System;
    using System.Collections.Generic;

    using System.Xml.Serialization;

    /// <summary>
    /// Serializable ProxyStub Collection Class.
    /// </summary>
    [Serializable]
	[XmlType(TypeName = "GroupsTombstonesCollectionProxyStub")]
	public class GroupsTombstonesCollectionProxyStub
	{
        /// <summary>
		/// Constructor
		/// </summary>
		protected GroupsTombstonesCollectionProxyStub() { }

        /// <summary>
        /// Collection of the ProxyStub Entity Objects.
		/// </summary>
        public List<GroupsTombstonesProxyStub> Collection = new List<GroupsTombstonesProxyStub>();

        /// <summary>
        /// Hook up the collection from esEntityCollection
        /// </summary>
        public GroupsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<GroupsTombstones> coll)
				: this(coll, false, false)	{}

		/// <summary>
		/// Hook up the collection from esEntityCollection
        /// </summary>
        public GroupsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<GroupsTombstones> coll, bool dirtyRowsOnly)
				: this(coll, dirtyRowsOnly, false)	{}

        /// <summary>
        /// Hook up the collection from esEntityCollection
        /// </summary>
		public static implicit operator GroupsTombstonesCollection(GroupsTombstonesCollectionProxyStub proxyStubCollection)
		{
			// Repeated conversions of one stub return the same cached collection.
			return proxyStubCollection.GetCollection();
		}

		/// <summary>
		/// Return the type of Entity within this collection ( used for Reflection ).
        /// </summary>
        /// <returns></returns>
		public Type GetEntityType()
		{
			return typeof(GroupsTombstones);
		}

        /// <summary>
        /// Hook up the collection from esEntityCollection
		/// </summary>
        public GroupsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<GroupsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Added and Modified rows are always sent. Unchanged rows are sent only when
			// dirtyRowsOnly is false, and rows in any other state are skipped here.
			// dirtyColumnsOnly is passed through to each entity stub.
			foreach (GroupsTombstones entity in coll)
			{
                switch (entity.RowState)
                {
                    case esDataRowState.Added:
                        Collection.Add(new GroupsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;

                    case esDataRowState.Modified:
                        Collection.Add(new GroupsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;

                    case esDataRowState.Unchanged:
                        if ( !dirtyRowsOnly )
                            Collection.Add(new GroupsTombstonesProxyStub(entity, dirtyColumnsOnly));
                        break;

                    default:
                        break;
                }
			}

			// Deleted entities live in a separate list that may be null. They are added after the
			// live rows whatever dirtyRowsOnly says, so the receiver sees the deletions too.
			if(coll.es.DeletedEntities != null)
			{
				foreach (GroupsTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new GroupsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Returns an entity collection from this ProxyStub Object.
        /// </summary>
        /// <returns></returns>
		public GroupsTombstonesCollection GetCollection()
		{
			// The collection is built once. Later edits to Collection are not reflected in the
			// returned instance.
			if (_coll == null)
			{
				_coll = new GroupsTombstonesCollection();

				foreach (GroupsTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}

		/// <summary>
		/// Not serialized, so after deserialization the cache starts empty and is rebuilt from
		/// Collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private GroupsTombstonesCollection _coll;
	}
}
