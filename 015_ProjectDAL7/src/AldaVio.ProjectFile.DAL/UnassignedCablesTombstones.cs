/*
 * Concrete tombstone entity and collection types built on their generated bases, adding
 * delete-by-key helpers, a primary key lookup and implicit conversions to the proxy stub wrappers.
 * Delete builds an entity that holds only the key and saves it as a deletion, without loading the
 * row first.
 */
using System;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("UnassignedCablesTombstones")]
	[DataContract, KnownType(typeof(UnassignedCablesTombstones))]
	public class UnassignedCablesTombstones : esUnassignedCablesTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new UnassignedCablesTombstones();
		}

		#region Static Quick Access Methods

		public static void Delete(System.Guid id)
		{
			UnassignedCablesTombstones obj = new UnassignedCablesTombstones();
			obj.Id = id;
			
			// AcceptChanges makes the new object count as an existing unchanged row before
			// MarkAsDeleted, so Save deletes the row with this key instead of treating the object
			// as newly added.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{	
			UnassignedCablesTombstones obj = new UnassignedCablesTombstones();
			obj.Id = id;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Same steps as the overload above, but the given access type is passed to Save.
			obj.Save(sqlAccessType);
		}
		#endregion

		#region Casting between entities
		public static implicit operator UnassignedCablesTombstonesProxyStub(UnassignedCablesTombstones entity)
		{
			return new UnassignedCablesTombstonesProxyStub(entity);
		}
		#endregion
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UnassignedCablesTombstonesCollection")]
	[CollectionDataContract]
	public class UnassignedCablesTombstonesCollection : esUnassignedCablesTombstonesCollection, System.Collections.Generic.IEnumerable<UnassignedCablesTombstones>
	{
	
		/// <summary>
		/// Nested packet type whose two implicit operators convert between the collection and this
		/// wrapper in either direction.
		/// </summary>
		[DataContract, KnownType(typeof(UnassignedCablesTombstones))]
		public class UnassignedCablesTombstonesCollectionWCFPacket : esCollectionWCFPacket<UnassignedCablesTombstonesCollection>
		{
			public static implicit operator UnassignedCablesTombstonesCollection(UnassignedCablesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator UnassignedCablesTombstonesCollectionWCFPacket(UnassignedCablesTombstonesCollection collection)
			{
				return new UnassignedCablesTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
	
		#region Static Quick Access Methods

        public UnassignedCablesTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault returns null when no entity has this Id and throws when more than
			// one does; an entity whose Id is null never matches.
			return System.Linq.Enumerable.SingleOrDefault(this, e => 
				e.Id == id
			);
		}		
		#endregion

		#region Casting between collections
		public static implicit operator UnassignedCablesTombstonesCollectionProxyStub(UnassignedCablesTombstonesCollection coll)
		{
			return new UnassignedCablesTombstonesCollectionProxyStub(coll);
		}
		#endregion				
	}
}
