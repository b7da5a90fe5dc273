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
	[XmlType(TypeName = "GroupsCollectionProxyStub")]
	public class GroupsCollectionProxyStub
	{
        /// <summary>
		/// Constructor
		/// </summary>
		protected GroupsCollectionProxyStub() { }

        /// <summary>
        /// Collection of the ProxyStub Entity Objects.
		/// </summary>
        public List<GroupsProxyStub> Collection = new List<GroupsProxyStub>();

        /// <summary>
        /// Hook up the collection from esEntityCollection
        /// </summary>
        public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Groups> coll)
				: this(coll, false, false)	{}

		/// <summary>
		/// Hook up the collection from esEntityCollection
        /// </summary>
        public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Groups> coll, bool dirtyRowsOnly)
				: this(coll, dirtyRowsOnly, false)	{}

        /// <summary>
        /// Hook up the collection from esEntityCollection
        /// </summary>
		public static implicit operator GroupsCollection(GroupsCollectionProxyStub proxyStubCollection)
		{
			// Builds the entity collection on the first conversion and returns that same instance
			// on every later one. See GetCollection.
			return proxyStubCollection.GetCollection();
		}

		/// <summary>
		/// Return the type of Entity within this collection ( used for Reflection ).
        /// </summary>
        /// <returns></returns>
		public Type GetEntityType()
		{
			return typeof(Groups);
		}

        /// <summary>
        /// Hook up the collection from esEntityCollection
		/// </summary>
        public GroupsCollectionProxyStub(EntitySpaces.Core.esEntityCollection<Groups> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Added and Modified rows are always copied. Unchanged rows are copied only when
			// dirtyRowsOnly is false, and any other row state is skipped in this loop.
			foreach (Groups entity in coll)
			{
                switch (entity.RowState)
                {
                    case esDataRowState.Added:
                        Collection.Add(new GroupsProxyStub(entity, dirtyColumnsOnly));
                        break;

                    case esDataRowState.Modified:
                        Collection.Add(new GroupsProxyStub(entity, dirtyColumnsOnly));
                        break;

                    case esDataRowState.Unchanged:
                        if ( !dirtyRowsOnly )
                            Collection.Add(new GroupsProxyStub(entity, dirtyColumnsOnly));
                        break;

                    default:
                        break;
                }
			}

			// Deleted entities are not part of the enumeration above. They are appended after the
			// live rows and are sent even when dirtyRowsOnly is true. The list is null when
			// nothing was deleted.
			if(coll.es.DeletedEntities != null)
			{
				foreach (Groups entity in coll.es.DeletedEntities)
				{
					Collection.Add(new GroupsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Returns an entity collection from this ProxyStub Object.
        /// </summary>
        /// <returns></returns>
		public GroupsCollection GetCollection()
		{
			// The result is cached, so stubs added to Collection after the first call are never
			// attached.
			if (_coll == null)
			{
				_coll = new GroupsCollection();

				foreach (GroupsProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}

		/// <summary>
		/// Left out of binary and XML serialization, so a deserialized stub rebuilds the collection
		/// from Collection on its first call.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private GroupsCollection _coll;
	}
}
