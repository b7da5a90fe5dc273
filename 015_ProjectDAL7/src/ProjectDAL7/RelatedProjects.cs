/*
 * Entity for one RelatedProjects row, keyed by RelatedProjGUID. When it is marked deleted, it
 * records a tombstone in its owning collection so that a later sync can carry the delete to
 * another copy of the data. The static Delete helpers remove a row by key without loading it
 * first.
 */
namespace AldaVio.ProjectFile.DAL {
    using System;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Runtime.Serialization;

	[Serializable()]
	[XmlType("RelatedProjects")]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType( typeof(RelatedProjects))]
    public class RelatedProjects : esRelatedProjects
    {
		#region Constructors
        public RelatedProjects()
        {

        }
		#endregion

        #region Override Methods

        // Forward the Delete
        public override void MarkAsDeleted()
        {
            // When GetCollection returns a collection, a tombstone holding the current local time
            // and the deleted key is added to that collection's pending tombstones and is written
            // when the collection saves. When it returns null, no tombstone is added.
            RelatedProjectsCollection c = (RelatedProjectsCollection)(this.GetCollection());
            if (c != null)
            {
                RelatedProjectsTombstones t = c.GetTombstonesCollection().AddNew();
                t.DeletedDate = DateTime.Now;
                t.DeletedPK = this.RelatedProjGUID;
                t.Id = System.Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }

        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug; 
            }
        }
        
		/// <summary>
		/// Used internally by the DAL Framework.  You should never use this method as it can produce undesirable results.
		/// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new RelatedProjects();
        }
        
        #region Static Quick Access Functions

        /// <summary>
        /// Delete a row from the database. 
        /// </summary>
        public static void Delete(System.Guid relatedProjGUID) {
            RelatedProjects obj = new RelatedProjects();
            obj.RelatedProjGUID = relatedProjGUID;
            // AcceptChanges makes the key-only entity count as an existing, unchanged row, so
            // MarkAsDeleted followed by Save issues a delete for that key.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// Delete a row from the database.
        /// </summary>
        public static void Delete(System.Guid relatedProjGUID, esSqlAccessType sqlAccessType) {
            RelatedProjects obj = new RelatedProjects();
            obj.RelatedProjGUID = relatedProjGUID;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
        #endregion

		#region Implicit Conversion operator

        public static implicit operator RelatedProjectsProxyStub(RelatedProjects entity)
        {
            return new RelatedProjectsProxyStub(entity);
        }
		#endregion
    }
}
