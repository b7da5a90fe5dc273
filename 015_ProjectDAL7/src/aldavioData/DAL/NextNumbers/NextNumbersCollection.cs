/*
 * Collection of NextNumbers entities that can be serialised and sent over WCF. It can be bound to
 * a named connection, searched in memory by NumberID, and converted to its service proxy stub.
 * Implicit conversions wrap it in a data contract packet and unwrap it again.
 */
using System;



using System.Data.SqlClient;

using System.Data.SqlTypes;

using System.Xml.Serialization;



using System.Runtime.Serialization;

using EntitySpaces.Core;

using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;


using System.Collections.Generic;
using System.Collections;
using System.Linq;
															

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract, XmlType("NextNumbersCollection")]
	public class NextNumbersCollection : esNextNumbersCollection, IEnumerable<NextNumbers>
	{
        public NextNumbersCollection()
        {
        }

        public NextNumbersCollection(esConnectionElement conn)
        {
            // Only the connection name is copied from conn.
            this.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Finds one NextNumbers by primary key (NumberID)
        /// </summary>
        /// <param name="numberID"></param>
        /// <returns></returns>
        public NextNumbers FindByPrimaryKey(Guid numberID)
        {
            // The search runs over the entities already in the collection, without a database
            // query. It yields null when no NumberID matches and throws InvalidOperationException
            // when more than one does.
            NextNumbers entity = this.SingleOrDefault(e => e.NumberID == numberID); 			
			return entity;
        }

		/// <summary>
		/// Converts to NextNumbersCollectionProxyStub and is used for the service layer.  Not intended for general use.
		/// </summary>
		/// <param name="coll"></param>
		public static implicit operator NextNumbersCollectionProxyStub(NextNumbersCollection coll)
		{
			NextNumbersCollectionProxyStub proxy = new NextNumbersCollectionProxyStub(coll);
			return proxy;
		}

		/// <summary>
		/// Packet type for WCF; its implicit operators convert between packet and collection in
		/// both directions.
		/// </summary>
		[DataContract]
		[KnownType(typeof(NextNumbers))]
		public class NextNumbersCollectionWCFPacket : esCollectionWCFPacket<NextNumbersCollection>
		{
			public static implicit operator NextNumbersCollection(NextNumbersCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator NextNumbersCollectionWCFPacket(NextNumbersCollection collection)
			{
				return new NextNumbersCollectionWCFPacket { Collection = collection };
			}
		}

	}
}
