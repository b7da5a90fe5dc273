/*
 * Typed collection of tombstone entities that adds lookup by key and conversions for service
 * transport. One conversion wraps the collection in the XML proxy stub. A nested packet class
 * converts to and from the collection in both directions, so a service signature can use the
 * packet while callers work with the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.XPath;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Linq;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[CollectionDataContract, XmlType("CircuitsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[Serializable]
	public class CircuitsTombstonesCollection : esCircuitsTombstonesCollection, IEnumerable<CircuitsTombstones>
	{
		/// <summary>
		/// SingleOrDefault returns null when no entity has this Id and throws
		/// InvalidOperationException when two or more share it. Entities whose Id is null never
		/// match.
		/// </summary>
		public CircuitsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		#region Proxy Stub for Web Services

		public static implicit operator CircuitsTombstonesCollectionProxyStub(CircuitsTombstonesCollection coll)
		{
			return new CircuitsTombstonesCollectionProxyStub(coll);
		}

		#endregion
		
		#region WCF Non-Typed Implementation for Serialization

		/// <summary>
		/// The packet only carries the collection in its Collection property, and the two operators
		/// move between that wrapper and the collection itself.
		/// </summary>
		[DataContract]
		[KnownType(typeof(CircuitsTombstones))]
		public class CircuitsTombstonesCollectionWCFPacket : esCollectionWCFPacket<CircuitsTombstonesCollection>
		{
			public static implicit operator CircuitsTombstonesCollection(CircuitsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
		
			public static implicit operator CircuitsTombstonesCollectionWCFPacket(CircuitsTombstonesCollection collection)
			{
				return new CircuitsTombstonesCollectionWCFPacket { Collection = collection };
			}		
		}

		#endregion

	}
}
