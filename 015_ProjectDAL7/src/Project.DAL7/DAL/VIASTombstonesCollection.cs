/*
 * Collection of VIASTombstones with an in-memory key lookup and two conversion routes. A nested
 * WCF packet wraps or unwraps the collection implicitly, and a separate implicit conversion
 * produces a VIASTombstonesCollectionProxyStub.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract]
    [DebuggerDisplay("Count = {Count}")]
	[XmlType("VIASTombstonesCollection")]
	public class VIASTombstonesCollection : esVIASTombstonesCollection, IEnumerable<VIASTombstones>
	{
        public VIASTombstones FindByPrimaryKey(System.Guid id)
        {
            // Searches only the entities already in this collection, not the database. Returns
            // null when none match, and SingleOrDefault throws InvalidOperationException if two
            // entities share the Id.
            return this.SingleOrDefault(e => e.Id == id);
        }

        #region WCF Packet Class

        [DataContract]
        [KnownType(typeof(VIASTombstones))]
        public class VIASTombstonesCollectionWCFPacket : esCollectionWCFPacket<VIASTombstonesCollection>
        {
            /// <summary>
            /// Unwrapping returns the packet's stored collection as is, and wrapping stores the
            /// given reference. Both sides therefore share one collection object rather than a
            /// copy.
            /// </summary>
            public static implicit operator VIASTombstonesCollection(VIASTombstonesCollection.VIASTombstonesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator VIASTombstonesCollection.VIASTombstonesCollectionWCFPacket(VIASTombstonesCollection collection)
            {
                return new VIASTombstonesCollection.VIASTombstonesCollectionWCFPacket { Collection = collection };
            }
        }

        #endregion

        #region Protobuf Proxy Stub

        public static implicit operator VIASTombstonesCollectionProxyStub(VIASTombstonesCollection coll)
		{
			return new VIASTombstonesCollectionProxyStub(coll);
		}	
		#endregion
	}
}
