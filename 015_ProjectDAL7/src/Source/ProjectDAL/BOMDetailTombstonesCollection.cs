/*
 * Concrete collection of BOMDetailTombstones entities. It adds lookup by key, an implicit
 * conversion to the serializable proxy stub collection, and a nested WCF packet that wraps the
 * collection for data-contract transfer, with implicit conversions both ways.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("BOMDetailTombstonesCollection")]	
	[CollectionDataContract]
		
	[DebuggerDisplay("Count = {Count}")]
	#pragma warning disable 0659
	public class BOMDetailTombstonesCollection : esBOMDetailTombstonesCollection
		, System.Collections.Generic.IEnumerable<BOMDetailTombstones>
	{
    	public BOMDetailTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches the loaded entities in memory rather than querying the database; it returns
			// null when nothing matches and throws if two entities share the Id.
			return this.SingleOrDefault(e => e.Id == id);
		}

        static public implicit operator BOMDetailTombstonesCollectionProxyStub(BOMDetailTombstonesCollection coll)
        {
            // The one-argument stub constructor includes unchanged, added, modified and deleted
            // rows with all columns, except that deleted rows carry only Id.
            return new BOMDetailTombstonesCollectionProxyStub(coll);
        }
		#region WCF Proxy Collection Class
		[DataContract, KnownType(typeof(BOMDetailTombstones))]
		public class BOMDetailTombstonesCollectionWCFPacket : esCollectionWCFPacket<BOMDetailTombstonesCollection>
		{
			public static implicit operator BOMDetailTombstonesCollection(BOMDetailTombstonesCollection.BOMDetailTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator BOMDetailTombstonesCollection.BOMDetailTombstonesCollectionWCFPacket(BOMDetailTombstonesCollection collection)
			{
				return new BOMDetailTombstonesCollection.BOMDetailTombstonesCollectionWCFPacket { Collection = collection};
			}
		}
		#endregion
	}
}
