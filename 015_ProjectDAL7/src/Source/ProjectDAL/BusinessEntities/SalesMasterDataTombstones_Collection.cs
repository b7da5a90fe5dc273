/*
 * Gives the tombstone entity collection a primary-key lookup and implicit conversions: to a proxy
 * stub, and to a WCF packet wrapper that carries the collection across a service boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[System.Xml.Serialization.XmlType("SalesMasterDataTombstonesCollection")]
	public class SalesMasterDataTombstonesCollection : esSalesMasterDataTombstonesCollection, IEnumerable<SalesMasterDataTombstones>
	{
		#region static Methods

		public SalesMasterDataTombstones FindByPrimaryKey
        (
            Guid id
        )
        {
            // Scans the entities already in memory with SingleOrDefault and makes no database
            // query. It returns null when no Id matches and throws InvalidOperationException when
            // more than one does.
            return this.SingleOrDefault(e => e.Id == id);
        }

		#endregion


		#region Object Model Navigation
		
		/// <summary>
		/// Each conversion builds a new stub from the collection.
		/// </summary>
		public static implicit operator SalesMasterDataTombstonesCollectionProxyStub(SalesMasterDataTombstonesCollection coll)
		{
			return new SalesMasterDataTombstonesCollectionProxyStub(coll);
		}
		#endregion

		public SalesMasterDataTombstonesCollection()
		{
		}

		#region SalesMasterDataTombstonesCollectionWCFPacket class

		/// <summary>
		/// A Simple class that can be used to 
		/// stream this collection across a service boundary.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SalesMasterDataTombstones))]
		public class SalesMasterDataTombstonesCollectionWCFPacket : esCollectionWCFPacket<SalesMasterDataTombstonesCollection>
		{
			public SalesMasterDataTombstonesCollectionWCFPacket()
			{
			}
			
			#region Casting
			
			public static implicit operator SalesMasterDataTombstonesCollection(SalesMasterDataTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			/// <summary>
			/// Wraps the collection in a new packet; the reverse conversion just returns the
			/// packet's Collection.
			/// </summary>
			public static implicit operator SalesMasterDataTombstonesCollectionWCFPacket(SalesMasterDataTombstonesCollection collection)
			{
				SalesMasterDataTombstonesCollectionWCFPacket packet = new SalesMasterDataTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}			
			#endregion
		}
		#endregion
	}
}
