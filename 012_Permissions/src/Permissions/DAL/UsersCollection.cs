/*
 * Concrete collection of Users entities. It adds a lookup by key over rows already loaded, and a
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
	[System.Xml.Serialization.XmlType("UsersCollection")]
	public class UsersCollection : esUsersCollection, IEnumerable<Users>
	{
		public UsersCollection()
		{

		}
		
		
        public Users FindByPrimaryKey(Int32 pk)
        {
            // Searches loaded items only, with no database call. It returns null when no row has
            // this Pk, and SingleOrDefault throws when several do.
            return this.SingleOrDefault(e => e.Pk == pk);
        }

        [System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(Users))]
		public class UsersCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<UsersCollection>
		{
			public static implicit operator UsersCollection(UsersCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator UsersCollectionWCFPacket(UsersCollection collection)
			{
				return new UsersCollectionWCFPacket { Collection = collection };
			}
		}			
	}
}
