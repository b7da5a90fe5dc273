/*
 * Concrete collection of Groups entities. It adds a lookup by key over rows already loaded, and a
 * nested packet type that wraps or unwraps the collection implicitly for WCF transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("GroupsCollection")]
	public class GroupsCollection : esGroupsCollection, IEnumerable<Groups>
	{
		public GroupsCollection()
		{

		}
		
		
        /// <summary>
        /// Searches loaded items only, with no database call. It returns null when no row has this
        /// Pk, and SingleOrDefault throws when several do.
        /// </summary>
        public Groups FindByPrimaryKey(Int32 pk)
        {
            return this.SingleOrDefault(e => e.Pk == pk);
        }

        [System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(Groups))]
		public class GroupsCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<GroupsCollection>
		{
			public static implicit operator GroupsCollection(GroupsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator GroupsCollectionWCFPacket(GroupsCollection collection)
			{
				return new GroupsCollectionWCFPacket { Collection = collection };
			}
		}			
	}
}
