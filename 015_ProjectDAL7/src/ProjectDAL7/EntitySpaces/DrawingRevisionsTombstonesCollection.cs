/*
 * Typed collection of DrawingRevisionsTombstones entities. It adds an in-memory key lookup, an
 * implicit conversion into the collection proxy stub, and a nested packet type for sending the
 * collection over WCF. The packet converts implicitly in both directions. As a result, a service
 * method typed as the packet can return a collection, and the caller can use the packet as a
 * collection again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of <see cref="DrawingRevisionsTombstones"/> objects.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.CollectionDataContractAttribute]
	[System.Xml.Serialization.XmlType("DrawingRevisionsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class DrawingRevisionsTombstonesCollection : esDrawingRevisionsTombstonesCollection, IEnumerable<DrawingRevisionsTombstones>
	{
        /// <summary>
        /// Finds the entity in this collection whose primary key matches the given value.
        /// </summary>
        /// <param name="id">DrawingRevisionsTombstones.Id primary key.</param>
        public DrawingRevisionsTombstones FindByPrimaryKey(System.Guid id)
        { 
            // Searches only the entities already loaded, without querying the database; returns
            // null when none has this Id, and SingleOrDefault throws InvalidOperationException if
            // more than one does.
            return this.SingleOrDefault(e => e.Id == id);
        }
	
		
		
		#region Implicit Conversion Operator
		
        /// <summary>
        /// The stub built here includes every unchanged, added, modified and deleted entity,
        /// because the single-argument constructor passes false for both dirtyRowsOnly and
        /// dirtyColumnsOnly.
        /// </summary>
        public static implicit operator DrawingRevisionsTombstonesCollectionProxyStub(DrawingRevisionsTombstonesCollection coll)
        {
            return new DrawingRevisionsTombstonesCollectionProxyStub(coll);
        }
		
		#endregion


        #region WCF Packet Class

        [System.Runtime.Serialization.DataContractAttribute]
        [System.Runtime.Serialization.KnownType(typeof(DrawingRevisionsTombstones))]
        public class DrawingRevisionsTombstonesCollectionWCFPacket : esCollectionWCFPacket<DrawingRevisionsTombstonesCollection>
        {
            public static implicit operator DrawingRevisionsTombstonesCollection(DrawingRevisionsTombstonesCollectionWCFPacket packet)
            {
                // Unwraps the packet by returning the collection instance it holds.
                return packet.Collection;
            }

            public static implicit operator DrawingRevisionsTombstonesCollectionWCFPacket(DrawingRevisionsTombstonesCollection collection)
            {
                // Wraps the given collection instance in a new packet.
                return new DrawingRevisionsTombstonesCollectionWCFPacket() { Collection = collection };
            }
        }
        #endregion




    }

}
