/*
 * Concrete collection of tombstone entities that adds a key lookup and an implicit conversion to
 * its serializable proxy stub. A nested WCF packet type wraps the collection and converts to and
 * from it implicitly, so either form can be passed where the other is expected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RelatedProjectsTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
public class RelatedProjectsTombstonesCollection : esRelatedProjectsTombstonesCollection, IEnumerable<RelatedProjectsTombstones>
{
		public RelatedProjectsTombstones FindByPrimaryKey(Guid id)
		{
			// Scans the loaded items in order. It returns null when no Id matches, and
			// SingleOrDefault throws InvalidOperationException if two items share the Id.
			return this.SingleOrDefault(e => e.Id == id);
		}

		#region Implicit Conversion Operators
		public static implicit operator RelatedProjectsTombstonesCollectionProxyStub(
		RelatedProjectsTombstonesCollection coll)
		{
			// Uses the one-argument stub constructor, so unchanged rows are carried as well as
			// changed and deleted ones.
			return new RelatedProjectsTombstonesCollectionProxyStub(coll);
		}
		#endregion Implicit Conversion Operators

		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(RelatedProjectsTombstones))]
		public class RelatedProjectsTombstonesCollectionWCFPacket : esCollectionWCFPacket<RelatedProjectsTombstonesCollection>
		{
			#region Implicit Conversion Operators
			public static implicit operator RelatedProjectsTombstonesCollection(RelatedProjectsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			public static implicit operator RelatedProjectsTombstonesCollectionWCFPacket(RelatedProjectsTombstonesCollection collection)
			{
				return new RelatedProjectsTombstonesCollectionWCFPacket { Collection = collection };
			}
			#endregion Implicit Conversion Operators
		}
	}	
}
