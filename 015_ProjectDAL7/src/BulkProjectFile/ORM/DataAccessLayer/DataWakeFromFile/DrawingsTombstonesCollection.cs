/*
 * Concrete collection of drawing tombstones. It adds lookup by key and implicit conversions to a
 * proxy stub and to a WCF packet wrapper for transport.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;


#region Serialization
using System.Runtime.Serialization;
using System.Xml.Serialization;
#endregion




namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[XmlType("DrawingsTombstonesCollection")]
	public class DrawingsTombstonesCollection : esDrawingsTombstonesCollection, IEnumerable<DrawingsTombstones>
	{
		/// <summary>
		/// Scans the loaded entities one by one and returns null when no Id matches.
		/// SingleOrDefault allows at most one match, so two entities sharing the Id throw
		/// InvalidOperationException; entities with a null Id never match.
		/// </summary>
		public DrawingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return System.Linq.Enumerable.SingleOrDefault(this, e => e.Id == id);
		}

		#region Serialization

		public static implicit operator DrawingsTombstonesCollectionProxyStub(DrawingsTombstonesCollection coll)
		{
			return new DrawingsTombstonesCollectionProxyStub(coll);
		}
		
		#endregion


#region WCF Collection
		/// <summary>
		/// Wraps the collection for WCF. Converting either way only sets or reads Collection, so
		/// the same collection object is passed through.
		/// </summary>
		[DataContract]
		[KnownType(typeof(DrawingsTombstones))]
		public class DrawingsTombstonesCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<DrawingsTombstonesCollection>
		{
			public static implicit operator DrawingsTombstonesCollection(DrawingsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator DrawingsTombstonesCollectionWCFPacket(DrawingsTombstonesCollection collection)
			{
				return new DrawingsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
#endregion
	}
}
