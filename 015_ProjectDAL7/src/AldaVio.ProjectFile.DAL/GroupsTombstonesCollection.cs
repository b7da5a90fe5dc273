namespace AldaVio.ProjectFile.DAL
{
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	using System.Runtime.Serialization;
    using System.Diagnostics;

	using System.Xml.Serialization;

	/// <summary>
    /// Entity Collection subclass of <c>esEntityCollection(Of T)</c> where T is the Entity class <see cref="GroupsTombstones"/>.
	/// </summary>
	[Serializable]
    [CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
    [XmlType("GroupsTombstonesCollection")]
    public class GroupsTombstonesCollection : esGroupsTombstonesCollection, IEnumerable<GroupsTombstones>
	{
		#region Static Quick Access Methods
        /// <summary>
        /// Performs a linq scan of the loaded Entities to get the requested Entity based on the Primary Key of the DataSource
        /// </summary>
        /// <returns></returns>
		public GroupsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches only entities already loaded, never the database. Returns null when none
			// matches, and SingleOrDefault throws InvalidOperationException if two loaded entities
			// share the id.
			return this.SingleOrDefault(e => e.Id == id);
		}
		#endregion

		#region Static Implicit Casting Methods
        /// <summary>
        /// A static function that converts a GroupsTombstonesCollection to a GroupsTombstonesCollectionProxyStub. For Web Service suport.
        /// </summary>
		public static implicit operator GroupsTombstonesCollectionProxyStub(GroupsTombstonesCollection coll)
		{
			// Uses the one-argument constructor, so Added, Modified, Unchanged and deleted
			// entities are all copied with every column.
			return new GroupsTombstonesCollectionProxyStub(coll);
		}
		#endregion

		#region WCF Message Contract Packet
		[DataContract]
        [KnownType(typeof(GroupsTombstones))]
        public class GroupsTombstonesCollectionWCFPacket : esCollectionWCFPacket<GroupsTombstonesCollection>
		{
			public static implicit operator GroupsTombstonesCollection(GroupsTombstonesCollectionWCFPacket packet)
			{
				// Returns the same collection instance the packet carries.
				return packet.Collection;
			}

			public static implicit operator GroupsTombstonesCollectionWCFPacket(GroupsTombstonesCollection collection)
			{
				// Wraps the collection by reference, so nothing is copied.
				GroupsTombstonesCollectionWCFPacket packet = new GroupsTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
		}
		#endregion
	}
}
