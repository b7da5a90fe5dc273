/*
 * Typed collection of tombstone entities, with a lookup by key and implicit conversions to a proxy
 * stub and to a WCF packet that carries the collection across service calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SettingsValueEnumsTombstonesCollection")]
	public class SettingsValueEnumsTombstonesCollection : esSettingsValueEnumsTombstonesCollection, IEnumerable<SettingsValueEnumsTombstones>
	{
		/// <summary>
		/// Scans the loaded items in order: returns null when none has this Id and throws
		/// InvalidOperationException when more than one does.
		/// </summary>
		public SettingsValueEnumsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		/// <summary>
		/// Each conversion builds a new stub around this collection.
		/// </summary>
		public static implicit operator SettingsValueEnumsTombstonesCollectionProxyStub(SettingsValueEnumsTombstonesCollection coll)
		{
			return new SettingsValueEnumsTombstonesCollectionProxyStub(coll);
		}
		
		[DataContract]
		[KnownType(typeof(SettingsValueEnumsTombstones))]
		public class SettingsValueEnumsTombstonesCollectionWCFPacket : esCollectionWCFPacket<SettingsValueEnumsTombstonesCollection>
		{
			public static implicit operator SettingsValueEnumsTombstonesCollection(SettingsValueEnumsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps the collection in a new packet; converting back returns that same Collection.
			/// </summary>
			public static implicit operator SettingsValueEnumsTombstonesCollectionWCFPacket(SettingsValueEnumsTombstonesCollection collection)
			{
				return new SettingsValueEnumsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	}
}
