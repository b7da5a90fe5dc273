/*
 * Typed collection of UsersTombstones entities with a lookup by Guid key, plus conversions to a
 * proxy stub and to a packet wrapper for WCF transport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("UsersTombstonesCollection")]
	public class UsersTombstonesCollection : esUsersTombstonesCollection, IEnumerable<UsersTombstones>
	{
		public UsersTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault scans the loaded items, returns null when none has the id, and
			// throws if two or more share it.
			return this.SingleOrDefault(e => e.Id == id);
		}

        /// <summary>
        /// Allows casts from UsersTombstonesCollection to UsersTombstonesCollectionProxyStub.
        ///</summary>
        public static implicit operator UsersTombstonesCollectionProxyStub(UsersTombstonesCollection coll)
        {
            return new UsersTombstonesCollectionProxyStub(coll);
        }	

		/// <summary>
		/// The two implicit operators let a collection stand wherever a packet is expected and back
		/// again; the packet-to-collection one just returns the wrapped Collection.
		/// </summary>
		[DataContract]
		[KnownType(typeof(UsersTombstones))]
		public class UsersTombstonesCollectionWCFPacket : esCollectionWCFPacket<UsersTombstonesCollection>
		{
			public static implicit operator UsersTombstonesCollection(UsersTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator UsersTombstonesCollectionWCFPacket(UsersTombstonesCollection collection)
			{
				return new UsersTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
}
