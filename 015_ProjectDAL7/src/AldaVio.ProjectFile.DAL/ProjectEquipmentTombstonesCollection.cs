/*
 * Concrete tombstone collection. It adds a key lookup over the loaded entities, plus implicit
 * conversions to the proxy stub collection and to a nested WCF packet that wraps the collection
 * for transport.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("ProjectEquipmentTombstonesCollection")]
	public partial class ProjectEquipmentTombstonesCollection : esProjectEquipmentTombstonesCollection, System.Collections.Generic.IEnumerable<ProjectEquipmentTombstones>
	{
		/// <summary>
		/// Scans only the entities already in memory. Returns null when none has the id;
		/// SingleOrDefault throws InvalidOperationException if two entities share it.
		/// </summary>
		public ProjectEquipmentTombstones FindByPrimaryKey(System.Guid id)
		{
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.Id == id);
		}

		public static implicit operator ProjectEquipmentTombstonesCollectionProxyStub(ProjectEquipmentTombstonesCollection coll)
		{
			return new ProjectEquipmentTombstonesCollectionProxyStub(coll);
		}

		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(ProjectEquipmentTombstones))]
		public partial class ProjectEquipmentTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectEquipmentTombstonesCollection>
		{
			/// <summary>
			/// Lets a received packet be used directly where a ProjectEquipmentTombstonesCollection
			/// is expected, by returning its Collection.
			/// </summary>
			public static implicit operator ProjectEquipmentTombstonesCollection(ProjectEquipmentTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Lets a collection be passed where a packet is expected, wrapping it in a new packet
			/// on each conversion.
			/// </summary>
			public static implicit operator ProjectEquipmentTombstonesCollectionWCFPacket(ProjectEquipmentTombstonesCollection collection)
			{
				return new ProjectEquipmentTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
}
