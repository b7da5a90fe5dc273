/*
 * Collection of tombstone entities with implicit conversions for WCF transport and for proxy-stub
 * serialization, plus an in-memory lookup by key.
 */
using System;
using System.Collections;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AldaVio.ProjectFile.DAL;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SysNameFormatDetailTombstonesCollection")]
	public class SysNameFormatDetailTombstonesCollection : esSysNameFormatDetailTombstonesCollection, IEnumerable<SysNameFormatDetailTombstones>
	{
		/// <summary>
		/// WCF data-contract wrapper. Its two implicit conversions let a collection and its packet
		/// be used interchangeably, with the packet holding the same collection object.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SysNameFormatDetailTombstones))]
		public class SysNameFormatDetailTombstonesCollectionWCFPacket : esCollectionWCFPacket<SysNameFormatDetailTombstonesCollection>
		{
			public static implicit operator SysNameFormatDetailTombstonesCollection(SysNameFormatDetailTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator SysNameFormatDetailTombstonesCollectionWCFPacket(SysNameFormatDetailTombstonesCollection collection)
			{
				return new SysNameFormatDetailTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
		
		public static implicit operator SysNameFormatDetailTombstonesCollectionProxyStub(SysNameFormatDetailTombstonesCollection coll)
		{
			return new SysNameFormatDetailTombstonesCollectionProxyStub(coll);
		}
		
		#region LINQ Expressions Methods
		
		/// <summary>
		/// Finds the first entity in the <see cref="SysNameFormatDetailTombstones"/> collection.
		/// </summary>
		/// <returns>An <see cref="SysNameFormatDetailTombstones"/> or null</returns>
		public SysNameFormatDetailTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches the entities already in memory, with no database call. It returns null when
			// no Id matches, and SingleOrDefault throws InvalidOperationException if more than one
			// does. Entities with a null Id never match.
			return this.SingleOrDefault(e => e.Id == id);
		}

		#endregion

	}
}
