/*
 * Concrete tombstone collection adding lookup by key, conversion to the proxy stub for transport,
 * and a WCF packet type that wraps the collection for data-contract serialization, with implicit
 * conversions in both directions.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("TblProjectPrefsTombstonesCollection")]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class TblProjectPrefsTombstonesCollection : esTblProjectPrefsTombstonesCollection, IEnumerable<TblProjectPrefsTombstones>
	{
		/// <summary>
		/// Searches rows already loaded in memory, not the database; SingleOrDefault returns null
		/// when no row matches and throws InvalidOperationException when more than one row has that
		/// Id.
		/// </summary>
		public TblProjectPrefsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

				
		public static implicit operator AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesCollectionProxyStub(AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesCollection coll)
		{
			return new AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesCollectionProxyStub(coll);
		}
		
		/// <summary>
		/// Wrapper that lets the collection cross a WCF boundary; the two operators let callers
		/// pass the collection and receive it back without unwrapping by hand.
		/// </summary>
		[DataContract, KnownType(typeof(TblProjectPrefsTombstones))]
		public class TblProjectPrefsTombstonesCollectionWCFPacket : esCollectionWCFPacket<TblProjectPrefsTombstonesCollection>
		{
			public static implicit operator TblProjectPrefsTombstonesCollection(TblProjectPrefsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator TblProjectPrefsTombstonesCollectionWCFPacket(TblProjectPrefsTombstonesCollection collection)
			{
				return new TblProjectPrefsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
}
