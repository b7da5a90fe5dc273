/*
 * Adds two things to the tombstone collection: a primary-key lookup over the rows it already
 * holds, and conversions to serializable forms. One is an implicit conversion to the collection
 * proxy stub used by WCF and XmlSerializer. The other is a nested WCF packet type that wraps the
 * collection, with implicit conversions in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("UnassignedSystemsTombstonesCollection")]
	public class UnassignedSystemsTombstonesCollection : esUnassignedSystemsTombstonesCollection, IEnumerable<UnassignedSystemsTombstones>
	{
		/// <summary>
		/// Searches only entities already loaded into this collection and never queries the
		/// database. SingleOrDefault returns null when no entity has the id and throws
		/// InvalidOperationException if two loaded entities share it.
		/// </summary>
		public UnassignedSystemsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		/// <summary>
		/// Converts the object to an object of type UnassignedSystemsTombstonesCollectionProxyStub.
		/// 
		/// I.E. Provides a collection that's serializable using WCF, .NET Services or XmlSerializer
		/// </summary>
		/// <returns> A serializable version of this collection </returns>
		public static implicit operator UnassignedSystemsTombstonesCollectionProxyStub(UnassignedSystemsTombstonesCollection coll)
        {
            // The one-argument stub constructor passes false for both dirtyRowsOnly and
            // dirtyColumnsOnly. The stub therefore carries unchanged, added, modified and deleted
            // rows.
            return new UnassignedSystemsTombstonesCollectionProxyStub(coll);
        }

		[DataContract]
		[KnownType(typeof(UnassignedSystemsTombstones))]
		public class UnassignedSystemsTombstonesCollectionWCFPacket : esCollectionWCFPacket<UnassignedSystemsTombstonesCollection>
		{
			public static implicit operator UnassignedSystemsTombstonesCollection(UnassignedSystemsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator UnassignedSystemsTombstonesCollectionWCFPacket(UnassignedSystemsTombstonesCollection collection)
			{
				// The packet's Collection is set to the collection being converted. Converting the
				// packet back returns that Collection.
				return new UnassignedSystemsTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
	}
}
