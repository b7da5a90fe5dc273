/*
 * The concrete RulesTombstones collection: lookup by key, conversion to a proxy stub, and a packet
 * type that carries the collection through a data contract.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[System.Xml.Serialization.XmlType("RulesTombstonesCollection")]
	public class RulesTombstonesCollection : esRulesTombstonesCollection, IEnumerable<RulesTombstones>
	{
		#region FindByPrimaryKey

		/// <summary>
		/// Returns null when no entity matches; SingleOrDefault throws if more than one entity has
		/// the Id.
		/// </summary>
		public RulesTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
		#endregion
		
		#region Conversions
		public static implicit operator RulesTombstonesCollectionProxyStub(RulesTombstonesCollection coll)
		{
			// Uses the stub constructor with dirtyRowsOnly false, so unchanged rows are included
			// too.
			return new RulesTombstonesCollectionProxyStub(coll);
		}
		#endregion

        #region WCF Packet
        /// <summary>
        /// Lets the collection travel as a data contract; the two implicit operators unwrap and
        /// wrap the Collection property.
        /// </summary>
        [DataContract]
        [KnownType(typeof(AldaVio.ProjectFile.DAL.RulesTombstones))]
        public class RulesTombstonesCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<RulesTombstonesCollection>
        {
            public static implicit operator RulesTombstonesCollection(RulesTombstonesCollection.RulesTombstonesCollectionWCFPacket packet)
            {
                return packet.Collection;
            }

            public static implicit operator RulesTombstonesCollection.RulesTombstonesCollectionWCFPacket(RulesTombstonesCollection collection)
            {
                return new RulesTombstonesCollection.RulesTombstonesCollectionWCFPacket { Collection = collection};
            }
        }
        #endregion
	}
}
