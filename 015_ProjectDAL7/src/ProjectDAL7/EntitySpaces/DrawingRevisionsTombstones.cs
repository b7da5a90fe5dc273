/*
 * Concrete entity for rows of the DrawingRevisionsTombstones table. On top of its generated base
 * it adds a factory method, static delete-by-key helpers and a conversion into the serializable
 * proxy stub. The delete helpers build an entity that holds only the key, mark it as an existing
 * row, then mark it deleted and save it, so the row is never loaded first.
 */
using System;

using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>

	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	[System.Runtime.Serialization.KnownType(typeof(DrawingRevisionsTombstones))]
	[System.Xml.Serialization.XmlType("DrawingRevisionsTombstones")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class DrawingRevisionsTombstones : esDrawingRevisionsTombstones
	{

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }        
        }


        /// <summary>
        /// Returns a fresh instance of this concrete type, so code that works through esEntity can
        /// create rows of this table without knowing its type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new DrawingRevisionsTombstones();
        }


        #region Static Quick Access Methods
        public static void Delete(System.Guid id)
        {
            DrawingRevisionsTombstones entity = new DrawingRevisionsTombstones();
            entity.Id = id;
            // AcceptChanges first makes the key-only entity count as an existing, unchanged row;
            // MarkAsDeleted then marks it for deletion, which Save sends to the database.
            entity.AcceptChanges();						                
            entity.MarkAsDeleted();
            entity.Save();
        }


        /// <summary>
        /// Works the same as the other overload, but the caller chooses dynamic SQL or stored
        /// procedures for the delete.
        /// </summary>
        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {
            DrawingRevisionsTombstones entity = new DrawingRevisionsTombstones();			
            entity.Id = id;
            entity.AcceptChanges();						                		
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion


        #region Implicit Conversion Operator
        
        /// <summary>
        /// Lets an entity be passed wherever a DrawingRevisionsTombstonesProxyStub is expected; the
        /// stub holds this same entity instance.
        /// </summary>
        public static implicit operator DrawingRevisionsTombstonesProxyStub(DrawingRevisionsTombstones entity)
        {
            return new DrawingRevisionsTombstonesProxyStub(entity);
        }

        #endregion

    }
}
