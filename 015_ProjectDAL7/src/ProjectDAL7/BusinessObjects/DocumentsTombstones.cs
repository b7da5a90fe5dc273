/*
 * Entity, collection and query types for the tombstone table that document syncing reads. In
 * DocumentsCollection.Sync, each row supplies a deleted document key (DeletedPK) and the time of
 * deletion (DeletedDate). DocumentsCollection creates one tombstone collection per document
 * collection, loads it during Sync and saves it before its own rows. The entity adds static
 * deletes by Id that need no prior load, and the types carry the same proxy, WCF and XML
 * conversions as the document types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Linq.Expressions;


namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'DocumentsTombstones' table
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [CollectionDataContract, XmlType("DocumentsTombstonesCollection")]

    public class DocumentsTombstonesCollection : esDocumentsTombstonesCollection, IEnumerable<DocumentsTombstones>
    {
          public DocumentsTombstonesCollection()
        {
        }

        public DocumentsTombstonesCollection(esConnectionElement conn)
        {
            // Only the connection name is taken from the element.
            this.es.Connection.Name = conn.Name;
        }
        
        #region Collection Related Requirements

        

        public DocumentsTombstones FindByPrimaryKey(System.Guid id)
        {
            // Linear scan by Id; returns null when no row matches and throws when the Id appears
            // more than once.
            return this.SingleOrDefault(e => e.Id == id);
        }    /// <summary>
        /// Necessary to get the delete operator to work
        /// </summary>
        public static implicit operator DocumentsTombstonesCollectionProxyStub(DocumentsTombstonesCollection coll)
        {
            // Wraps the collection in its proxy stub where that type is required.
            return new DocumentsTombstonesCollectionProxyStub(coll);
        }

        [DataContract]
        [KnownType(typeof(DocumentsTombstones))]
    
    
        public class DocumentsTombstonesCollectionWCFPacket : esCollectionWCFPacket<DocumentsTombstonesCollection>
        {
            public static implicit operator DocumentsTombstonesCollection(DocumentsTombstonesCollectionWCFPacket packet)
            {
                // Unwraps the packet to its collection; the conversion below wraps a collection in
                // a new packet.
                return packet.Collection;
            }
    
            public static implicit operator DocumentsTombstonesCollectionWCFPacket(DocumentsTombstonesCollection collection)
            {
                return new DocumentsTombstonesCollectionWCFPacket { Collection = collection };
            }
        }
        #endregion
    }

    /// <summary>
    /// Encapsulates the 'DocumentsTombstones' table
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
     [DataContract]
    [KnownType(typeof(DocumentsTombstones))]
    [XmlType("DocumentsTombstones")]
    public class DocumentsTombstones : esDocumentsTombstones
    {
        public DocumentsTombstones()
        {
        }

        /// <summary>
        /// Shows the base debugger view flattened at the root instead of under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

        public override esEntity CreateInstance()
        {
            // Returns a fresh DocumentsTombstones, so instances created through the base entity
            // type are of this class.
            return new DocumentsTombstones();
        }

        public static void Delete(System.Guid id)
        {
            DocumentsTombstones instance = new DocumentsTombstones();
            // Deletes the row with this Id without loading it. AcceptChanges makes the new
            // instance look like an unchanged existing row, so MarkAsDeleted and Save then issue a
            // delete for that key.
            instance.Id = id;
            instance.AcceptChanges();
            instance.MarkAsDeleted();
            instance.Save();
        }

        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {
            // Same delete, saved with the given SQL access type.
            DocumentsTombstones instance = new DocumentsTombstones();
            instance.Id = id;
            instance.AcceptChanges();
            instance.MarkAsDeleted();
            instance.Save(sqlAccessType);
        }

        #region Collection Related Requirements

        /// <summary>
        /// Necessary to get the delete operator to work
        /// </summary>
        public static implicit operator DocumentsTombstonesProxyStub(DocumentsTombstones entity)
        {
            // Wraps the entity in its proxy stub where that type is required.
            return new DocumentsTombstonesProxyStub(entity);
        }

        #endregion
    }

    /// <summary>
    /// Encapsulates the 'DocumentsTombstones' table
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DocumentsTombstonesQuery : esDocumentsTombstonesQuery
    {
        public DocumentsTombstonesQuery()
        {
        }

        public DocumentsTombstonesQuery(string joinAlias)
        {
            // The alias names this query when it is joined with other queries.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "DocumentsTombstonesQuery";
        }

        #region Query Serialing
            /// <summary>
            /// Explicit Cast to a String which gets the query serialized as XML.
            /// </summary>
            public static explicit operator string(DocumentsTombstonesQuery query)
	        {
                // Serializes the query to XML; the reverse cast below rebuilds a
                // DocumentsTombstonesQuery from that XML.
                return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
            }
    
            /// <summary>
            /// Gets an EntitySpace Query Instance from the Serialized Object.
            /// </summary>
            public static explicit operator DocumentsTombstonesQuery(string query)
	        {
                return (DocumentsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DocumentsTombstonesQuery));
            }
        #endregion
    }


}
