/*
 * Concrete collection of LockSysTombstones with a lookup by Id and conversions to a proxy stub and
 * to a WCF packet. FindByPrimaryKey searches only the entities already loaded, using
 * SingleOrDefault. It returns null when none match and throws InvalidOperationException when two
 * loaded entities share the Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("LockSysTombstonesCollection")]
	public class LockSysTombstonesCollection : esLockSysTombstonesCollection, IEnumerable<LockSysTombstones>
	{	
		public LockSysTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
		

		public static implicit operator LockSysTombstonesCollectionProxyStub(LockSysTombstonesCollection coll)
		{
			return new AldaVio.ProjectFile.DAL.LockSysTombstonesCollectionProxyStub(coll);
		}

	    public LockSysTombstonesCollection()
		{
		}

		/// <summary>
		/// The two implicit conversions let a collection and its packet be used in place of each
		/// other, and the packet holds the same collection instance.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(LockSysTombstones))]
		public class LockSysTombstonesCollectionWCFPacket : esCollectionWCFPacket<LockSysTombstonesCollection>
		{
			public static implicit operator LockSysTombstonesCollection(LockSysTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator LockSysTombstonesCollectionWCFPacket(LockSysTombstonesCollection collection)
			{
				return new LockSysTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
	}
}
