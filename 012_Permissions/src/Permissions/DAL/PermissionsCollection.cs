/*
 * Concrete collection of Permissions entities. It adds a lookup by PermGUID over rows already
 * loaded, and a nested packet type whose implicit operators wrap or unwrap the collection for WCF
 * transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("PermissionsCollection")]
	public class PermissionsCollection : esPermissionsCollection, IEnumerable<Permissions>
	{
		public PermissionsCollection()
		{

		}
		
		
        public Permissions FindByPrimaryKey(Guid permGUID)
        {
            // Searches loaded items only, with no database call. It returns null when no PermGUID
            // matches, and SingleOrDefault throws when several do.
            return this.SingleOrDefault(e => e.PermGUID == permGUID);
        }

        [System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(Permissions))]
		public class PermissionsCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<PermissionsCollection>
		{
			public static implicit operator PermissionsCollection(PermissionsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator PermissionsCollectionWCFPacket(PermissionsCollection collection)
			{
				return new PermissionsCollectionWCFPacket { Collection = collection };
			}
		}			
	}
}
