/*
 * Concrete collection of tombstone entities with a primary-key lookup and implicit conversions to
 * and from two transport forms. One form is a proxy-stub collection. The other is a nested WCF
 * packet that simply wraps the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("RelatedProjectsSettingsTombstonesCollection")]
	public class RelatedProjectsSettingsTombstonesCollection : esRelatedProjectsSettingsTombstonesCollection, IEnumerable<RelatedProjectsSettingsTombstones>
	{
		public RelatedProjectsSettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches only the entities already in memory. SingleOrDefault returns null when no
			// entity has this Id and throws InvalidOperationException when more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}

		public static implicit operator RelatedProjectsSettingsTombstonesCollectionProxyStub (RelatedProjectsSettingsTombstonesCollection coll)
		{
			return new RelatedProjectsSettingsTombstonesCollectionProxyStub(coll);
		}

		/// <summary>
		/// Serves as a specialized Data Transfer Object for use when web/wcf services are being used a a business tier.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute]
		[System.Runtime.Serialization.KnownType(typeof(RelatedProjectsSettingsTombstones))]
		public class RelatedProjectsSettingsTombstonesCollectionWCFPacket : esCollectionWCFPacket<RelatedProjectsSettingsTombstonesCollection>
		{
			public static implicit operator RelatedProjectsSettingsTombstonesCollection(RelatedProjectsSettingsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator RelatedProjectsSettingsTombstonesCollectionWCFPacket(RelatedProjectsSettingsTombstonesCollection collection)
			{
				return new RelatedProjectsSettingsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
}
