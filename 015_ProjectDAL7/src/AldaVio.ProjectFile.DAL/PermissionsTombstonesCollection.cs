/*
 * Supplies the concrete EntitySpaces collection of permissions tombstone entities. It adds a
 * lookup by Guid key, an implicit conversion to a proxy stub, and a nested WCF packet type that
 * converts implicitly to and from the collection.
 */
using System;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [CollectionDataContract]
    [XmlType("PermissionsTombstonesCollection")]
    [DebuggerDisplay("Count = {Count}")]
    public class PermissionsTombstonesCollection : esPermissionsTombstonesCollection, IEnumerable<PermissionsTombstones>
    {
        public PermissionsTombstones FindByPrimaryKey(System.Guid id)
        {
            // This searches only the entities already held in the collection and issues no query.
            // It returns null when none match and throws InvalidOperationException if two entities
            // share the id.
            return this.SingleOrDefault(e => e.Id == id);
        }

        #region Cast Operators

        public static implicit operator AldaVio.ProjectFile.DAL.PermissionsTombstonesCollectionProxyStub(PermissionsTombstonesCollection coll)
		{
			return new PermissionsTombstonesCollectionProxyStub(coll);
		}

        #endregion

        #region Constructors



        public PermissionsTombstonesCollection() : base() 
        {
        }

		#endregion

        #region WCF Packet
        
        [DataContract]
        [KnownType(typeof(PermissionsTombstones))]
        public class PermissionsTombstonesCollectionWCFPacket : esCollectionWCFPacket<PermissionsTombstonesCollection>
        {
			public static implicit operator PermissionsTombstonesCollection(PermissionsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
            }

            public static implicit operator PermissionsTombstonesCollectionWCFPacket(PermissionsTombstonesCollection collection)
			{
				// Together with the operator above, this lets code pass a collection where a
				// packet is required and read the packet back as a collection.
				return new PermissionsTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
		#endregion
    }
    
}
