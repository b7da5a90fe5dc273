/*
 * Typed collection of tombstone entities, with a key lookup over the rows already in memory and
 * conversions to a proxy stub and to a WCF packet. The lookup runs LINQ over the loaded items and
 * issues no query.
 */
using System; 
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("CableNoFormatMasterTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class CableNoFormatMasterTombstonesCollection : esCableNoFormatMasterTombstonesCollection
	{
		#region FindByPrimaryKey
		
		/// <summary>
		/// Returns the entity in this collection whose primary key matches, or null if none does.
		/// </summary>
		public CableNoFormatMasterTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault returns null when nothing matches and throws
			// InvalidOperationException when two loaded entities share the id; an entity whose Id
			// is null never matches.
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		#endregion
		
		#region Static Public Methods
		
		/// <summary>
		/// Each conversion wraps the collection in a new proxy stub.
		/// </summary>
		static public implicit operator CableNoFormatMasterTombstonesCollectionProxyStub(CableNoFormatMasterTombstonesCollection coll)
		{
			return new CableNoFormatMasterTombstonesCollectionProxyStub(coll);
		}

		#endregion

		#region CableNoFormatMasterTombstonesCollectionWCFPacket
		/// <summary>
		/// Carries the collection across a WCF boundary. The two implicit operators convert in each
		/// direction, and the KnownType attribute lets the data-contract serializer recognize the
		/// entity type inside the packet.
		/// </summary>
		[DataContract]
		[KnownType(typeof(CableNoFormatMasterTombstones))]
		public class CableNoFormatMasterTombstonesCollectionWCFPacket : esCollectionWCFPacket<CableNoFormatMasterTombstonesCollection>
		{
			public static implicit operator CableNoFormatMasterTombstonesCollection(CableNoFormatMasterTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CableNoFormatMasterTombstonesCollectionWCFPacket(CableNoFormatMasterTombstonesCollection collection)
			{
				// The packet holds the same collection instance that was passed in.
				return new CableNoFormatMasterTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
		#endregion
	}
}
