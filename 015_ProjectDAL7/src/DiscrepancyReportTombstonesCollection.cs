/*
 * Concrete tombstones collection with an in-memory key lookup, a conversion to its proxy stub, and
 * a nested WCF packet that wraps the collection for data-contract transfer. The packet converts
 * implicitly in both directions, so a collection can be passed where a packet is expected and
 * unwrapped again on the other side.
 */
using System;
using System.Linq;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	[System.Xml.Serialization.XmlType("DiscrepancyReportTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class DiscrepancyReportTombstonesCollection : esDiscrepancyReportTombstonesCollection
	{
		/// <summary>
		/// Searches only the entities already in the collection, not the database. Returns null
		/// when none matches and throws InvalidOperationException if two share the id; entities
		/// with a null Id never match.
		/// </summary>
		public DiscrepancyReportTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		public static implicit operator DiscrepancyReportTombstonesCollectionProxyStub(DiscrepancyReportTombstonesCollection coll)
		{
			return new DiscrepancyReportTombstonesCollectionProxyStub(coll);
		}

		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(DiscrepancyReportTombstones))]
		public class DiscrepancyReportTombstonesCollectionWCFPacket : esCollectionWCFPacket<DiscrepancyReportTombstonesCollection>
		{
			/// <summary>
			/// Unwraps a received packet by returning its Collection property.
			/// </summary>
			public static implicit operator DiscrepancyReportTombstonesCollection(DiscrepancyReportTombstonesCollection.DiscrepancyReportTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			/// <summary>
			/// Wraps the given collection in a new packet by setting its Collection property.
			/// </summary>
			public static implicit operator DiscrepancyReportTombstonesCollection.DiscrepancyReportTombstonesCollectionWCFPacket(DiscrepancyReportTombstonesCollection collection)
			{
				return new DiscrepancyReportTombstonesCollection.DiscrepancyReportTombstonesCollectionWCFPacket { Collection = collection };
			}
		}	
	}
}
