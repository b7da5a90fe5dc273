/*
 * Wraps a set of orphaned-system entities and offers SQL helpers that act on the OrphanedSystems
 * table directly. FindByPrimaryKey looks only at entities already loaded. The delete and count
 * helpers format text commands with an optional schema prefix and pass values as parameters. They
 * run through ExecuteNonQuery or ExecuteScalar and leave loaded entities untouched. A nested
 * packet class with implicit conversions carries the collection over WCF.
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
	[XmlType("OrphanedSystemsCollection")]
	public class OrphanedSystemsCollection : esOrphanedSystemsCollection, IEnumerable<OrphanedSystems>
	{
		public OrphanedSystemsCollection()
		{
			}

		/// <summary>
		/// Only the connection name is taken from the element.
		/// </summary>
		public OrphanedSystemsCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}
		
		/// <summary>
		/// An in-memory search with no database query: it returns null when nothing matches and
		/// throws InvalidOperationException when several entities share the key.
		/// </summary>
		public OrphanedSystems FindByPrimaryKey(System.Guid sysNameGUID)
		{
			return this.SingleOrDefault(e => e.SysNameGUID == sysNameGUID);
		}
		
		static public implicit operator OrphanedSystemsCollectionProxyStub(OrphanedSystemsCollection coll)
		{
			return new OrphanedSystemsCollectionProxyStub(coll);
		}
		
		#region Serialization
        #region OrphanedSystemsCollectionWCFPacket Class

        /// <summary>
        /// Used to transport OrphanedSystemsCollection over a WCF Service
        /// </summary>
        [DataContract]
        [KnownType(typeof(OrphanedSystems))]
	    public class OrphanedSystemsCollectionWCFPacket : esCollectionWCFPacket<OrphanedSystemsCollection>
	    {
	        /// <summary>
	        /// A null packet throws NullReferenceException here.
	        /// </summary>
	        public static implicit operator OrphanedSystemsCollection(OrphanedSystemsCollectionWCFPacket packet)
	        {
	            return packet.Collection;
	        }
	        
	        /// <summary>
	        /// Creates a packet holding this collection, allowing implicit conversion in either
	        /// direction.
	        /// </summary>
	        public static implicit operator OrphanedSystemsCollectionWCFPacket(OrphanedSystemsCollection collection)
	        {
	            return new OrphanedSystemsCollectionWCFPacket {Collection = collection};
	        }
	    }       
        #endregion
		
		#endregion
		
		#region Static Quick Access Methods

        #region Static DeleteOrphanedSystems

        public int DeleteOrphanedSystemsByDrawing(System.Guid drawingGUID)
        {
            // Example: Schema "proj" yields proj.OrphanedSystems, while a null or empty schema
            // leaves OrphanedSystems unprefixed. Every helper here derives the prefix this way.
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            esParameters p = new esParameters();
			p.Add("drawingGUID", drawingGUID);

            // Only the schema is spliced into the text; the drawing key travels as the
            // @drawingGUID parameter.
            sql = string.Format("delete from {0}OrphanedSystems Where FKDrawing = @drawingGUID", cmdSchema);
            // Returns how many rows the database removed; this collection's contents are not
            // changed.
            return this.ExecuteNonQuery(esQueryType.Text, sql, p);
        } 
        #endregion

        #region Static DeleteAllOrphanedSystems

        /// <summary>
        /// Removes all rows of the table unconditionally.
        /// </summary>
        public int DeleteAllOrphanedSystems()
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            sql = string.Format("delete from {0}OrphanedSystems", cmdSchema);
            return this.ExecuteNonQuery(esQueryType.Text, sql);
        } 
        #endregion

        #region Static ExecCountAll

        public int ExecCountAll()
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";


            System.Text.StringBuilder sql = new StringBuilder();

            sql.Append(" select count(*) from " + cmdSchema + "OrphanedSystems"); 
			

            // count(*) yields an int, which this cast unboxes; an empty table gives 0.
            return (int)this.ExecuteScalar(esQueryType.Text, sql.ToString());
        } 
        #endregion

        #region Static DeleteOrphanedSystems

        /// <summary>
        /// Removes only rows matching both the drawing and the FigureHandle value, each sent as a
        /// parameter. Returns the number of deleted rows.
        /// </summary>
        public int DeleteOrphanedSystems(System.Guid drawingGUID, string handleString)
        {
            string cmdSchema = string.IsNullOrEmpty(this.es.Connection.Schema) ? 
                               string.Empty : this.es.Connection.Schema + ".";

            string sql = string.Empty;

            esParameters p = new esParameters();
			p.Add("drawingGUID", drawingGUID);
			p.Add("handleString", handleString);

            sql = string.Format("delete from {0}OrphanedSystems Where FKDrawing = @drawingGUID" +
                                           " AND FigureHandle = @handleString", cmdSchema);
            return this.ExecuteNonQuery(esQueryType.Text, sql.ToString(), p);
        } 
        #endregion	
        #endregion


	}	
}
