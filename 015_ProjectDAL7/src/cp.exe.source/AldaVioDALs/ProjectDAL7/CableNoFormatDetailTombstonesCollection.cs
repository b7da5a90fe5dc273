/*
 * The collection type for CableNoFormatDetailTombstones entities adds an in-memory lookup by Id, a
 * WCF packet type that converts to and from the collection, and a conversion to a proxy stub.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract]
    [XmlType("CableNoFormatDetailTombstonesCollection")]
	public class CableNoFormatDetailTombstonesCollection : esCableNoFormatDetailTombstonesCollection, IEnumerable<CableNoFormatDetailTombstones>
    {
        /// <summary>
        /// Searches only the rows already in memory; returns null when none match, and
        /// SingleOrDefault throws InvalidOperationException when more than one shares the Id.
        /// </summary>
        public CableNoFormatDetailTombstones FindByPrimaryKey(System.Guid id)
        {
            return System.Linq.Enumerable.SingleOrDefault(this,
				e => e.Id == id);
        }

		#region WCF Packet

		[System.Runtime.Serialization.DataContractAttribute()]
		[System.Runtime.Serialization.KnownType(typeof(CableNoFormatDetailTombstones))]
		public class CableNoFormatDetailTombstonesCollectionWCFPacket : esCollectionWCFPacket<CableNoFormatDetailTombstonesCollection>
		{
			public static implicit operator CableNoFormatDetailTombstonesCollection(CableNoFormatDetailTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CableNoFormatDetailTombstonesCollectionWCFPacket(CableNoFormatDetailTombstonesCollection collection)
			{
				return new CableNoFormatDetailTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
		#endregion
		
		/// <summary>
		/// Converts implicitly by wrapping the collection in a new proxy stub.
		/// </summary>
		public static implicit operator CableNoFormatDetailTombstonesCollectionProxyStub(CableNoFormatDetailTombstonesCollection coll)
		{
			return new CableNoFormatDetailTombstonesCollectionProxyStub(coll);
		}
    }
}
