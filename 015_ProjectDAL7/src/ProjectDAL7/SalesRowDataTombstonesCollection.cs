/*
 * Typed collection of SalesRowDataTombstones entities, adding lookup by Id and conversions to a
 * proxy stub and to a WCF packet. Loading and query wiring come from the
 * esSalesRowDataTombstonesCollection base.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SalesRowDataTombstonesCollection")]
	public class SalesRowDataTombstonesCollection : esSalesRowDataTombstonesCollection, IEnumerable<SalesRowDataTombstones>
	{
		public SalesRowDataTombstonesCollection()
		{
		}

		public SalesRowDataTombstones FindByPrimaryKey(System.Guid id)
		{
            // Searches the loaded items in memory without querying the database; returns null when
            // no item matches and throws InvalidOperationException if two items share the same Id.
            return this.SingleOrDefault(e => e.Id == id);
		}
		
		#region Collection Implicit Casts
		
		static public implicit operator SalesRowDataTombstonesCollectionProxyStub(SalesRowDataTombstonesCollection coll)
		{
			return new SalesRowDataTombstonesCollectionProxyStub(coll);
		}

		#endregion

   		#region SalesRowDataTombstonesCollectionWCFPacket Class
		
		/// <summary>
		/// Used to transfer a <see cref="SalesRowDataTombstonesCollection"/> in a WCF message.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SalesRowDataTombstones))]
		public class SalesRowDataTombstonesCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<SalesRowDataTombstonesCollection>
		{
			/// <summary>
			/// Unwraps a received packet into its collection.
			/// </summary>
			public static implicit operator SalesRowDataTombstonesCollection(SalesRowDataTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps a collection in a new packet so it can be sent as a WCF DataContract message.
			/// </summary>
			public static implicit operator SalesRowDataTombstonesCollectionWCFPacket(SalesRowDataTombstonesCollection collection)
			{			
				SalesRowDataTombstonesCollectionWCFPacket packet = new SalesRowDataTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}			
		}
		#endregion
	}
}
