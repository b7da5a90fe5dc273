/*
 * Holds a set of orphaned-cable entities and adds raw SQL helpers for the OrphanedCables table.
 * FindByPrimaryKey searches only the entities already in memory. The delete and count methods
 * build text commands, prefix the table with the connection's schema when one is set, and run them
 * through ExecuteNonQuery or ExecuteScalar without touching the loaded entities. A nested packet
 * type and implicit conversions wrap the collection for WCF transport.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("OrphanedCablesCollection")]
	public class OrphanedCablesCollection : esOrphanedCablesCollection, IEnumerable<OrphanedCables>
	{
		public OrphanedCablesCollection()
		{
			}

		/// <summary>
		/// Copies only the connection name from the element onto this collection's connection.
		/// </summary>
		public OrphanedCablesCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}
		
		/// <summary>
		/// Scans the loaded entities without querying the database. Returns null if none match and
		/// throws InvalidOperationException if more than one has that key.
		/// </summary>
		public OrphanedCables FindByPrimaryKey(System.Guid cableGUID)
		{
			return this.SingleOrDefault(e => e.CableGUID == cableGUID);
		}
		
		static public implicit operator OrphanedCablesCollectionProxyStub(OrphanedCablesCollection coll)
		{
			return new OrphanedCablesCollectionProxyStub(coll);
		}
		
		#region Serialization
        #region OrphanedCablesCollectionWCFPacket Class

        /// <summary>
        /// Used to transport OrphanedCablesCollection over a WCF Service
        /// </summary>
        [DataContract]
        [KnownType(typeof(OrphanedCables))]
	    public class OrphanedCablesCollectionWCFPacket : esCollectionWCFPacket<OrphanedCablesCollection>
	    {
	        /// <summary>
	        /// Unwraps the carried collection; a null packet throws NullReferenceException.
	        /// </summary>
	        public static implicit operator OrphanedCablesCollection(OrphanedCablesCollectionWCFPacket packet)
	        {
	            return packet.Collection;
	        }
	        
	        /// <summary>
	        /// Wraps the collection in a new packet, so either type can be passed where the other
	        /// is expected.
	        /// </summary>
	        public static implicit operator OrphanedCablesCollectionWCFPacket(OrphanedCablesCollection collection)
	        {
	            return new OrphanedCablesCollectionWCFPacket {Collection = collection};
	        }
	    }       
        #endregion
		
		#endregion
		
		#region Static Quick Access Methods

        #region Static DeleteOrphanedCables

        public int DeleteOrphanedCablesByDrawing(System.Guid drawingGUID)
        {
            // With Schema "dbo" the table name becomes dbo.OrphanedCables; with a null or empty
            // schema it stays OrphanedCables. The other helpers build the prefix the same way.
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            esParameters p = new esParameters();
			// The drawing key is sent as the @drawingGUID parameter. Only the schema prefix is
			// formatted into the command text.
			p.Add("drawingGUID", drawingGUID);

            sql = string.Format("delete from {0}OrphanedCables Where FKDrawing = @drawingGUID", cmdSchema);
            // Returns the row count reported by ExecuteNonQuery. Entities already loaded in this
            // collection are neither removed nor marked deleted.
            return this.ExecuteNonQuery(esQueryType.Text, sql, p);
        } 
        #endregion

        #region Static DeleteAllOrphanedCables

        /// <summary>
        /// Deletes every row of the table, with no filter.
        /// </summary>
        public int DeleteAllOrphanedCables()
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            sql = string.Format("delete from {0}OrphanedCables", cmdSchema);
            return this.ExecuteNonQuery(esQueryType.Text, sql);
        } 
        #endregion

        #region Static ExecCountAll

        public int ExecCountAll()
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";


            System.Text.StringBuilder sql = new StringBuilder();

            sql.Append(" select count(*) from " + cmdSchema + "OrphanedCables"); 
			

            // count(*) comes back as an int, so the cast unboxes it directly. An empty table gives
            // 0.
            return (int)this.ExecuteScalar(esQueryType.Text, sql.ToString());
        } 
        #endregion

        #region Static DeleteOrphanedCables

        /// <summary>
        /// Narrows the delete to rows matching both this drawing and this Handle value, each passed
        /// as a parameter. Returns the number of rows removed.
        /// </summary>
        public int DeleteOrphanedCables(System.Guid drawingGUID, string handleString)
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            esParameters p = new esParameters();
			p.Add("drawingGUID", drawingGUID);
			p.Add("handleString", handleString);

            sql = string.Format("delete from {0}OrphanedCables Where FKDrawing = @drawingGUID" +
                                           " AND Handle = @handleString", cmdSchema);
            return this.ExecuteNonQuery(esQueryType.Text, sql.ToString(), p);
        } 
        #endregion	
        #endregion


	}	
}
