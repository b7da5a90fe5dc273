/*
 * A concrete CableNoFormatDetailTombstones entity adds a factory override, static helpers that
 * delete a row by Id without loading it, and a conversion to a proxy stub.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(CableNoFormatDetailTombstones))]
	[XmlType("CableNoFormatDetailTombstones")]
	public class CableNoFormatDetailTombstones : esCableNoFormatDetailTombstones
	{
		/// <summary>
		/// Lets the framework create new instances of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new CableNoFormatDetailTombstones();
		}

        /// <summary>
        /// AcceptChanges makes the fresh entity count as an existing unchanged row, so
        /// MarkAsDeleted can flag it and Save sends a delete keyed only by Id.
        /// </summary>
        public static void Delete(System.Guid id)
        {
            CableNoFormatDetailTombstones entity = new CableNoFormatDetailTombstones();
            entity.Id = id;

            entity.AcceptChanges();

            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps, passing the chosen SQL access type on to Save.
        /// </summary>
        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {
            CableNoFormatDetailTombstones entity = new CableNoFormatDetailTombstones();
            entity.Id = id;

            entity.AcceptChanges();

            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Converts implicitly by wrapping the entity in a new proxy stub.
		/// </summary>
		public static implicit operator CableNoFormatDetailTombstonesProxyStub(CableNoFormatDetailTombstones entity)
		{
			return new CableNoFormatDetailTombstonesProxyStub(entity);
		}
    }
}
