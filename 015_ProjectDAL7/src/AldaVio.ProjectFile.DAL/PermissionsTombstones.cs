/*
 * Supplies the concrete EntitySpaces entity for a permissions tombstone row on top of its
 * generated base class. It adds a factory override, static helpers that delete a row by its Guid
 * key without loading it first, and an implicit conversion to a proxy stub.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[XmlType("PermissionsTombstones")]
	[KnownType(typeof(PermissionsTombstones))]
	[DebuggerDisplay("Data = {Debug}")]
	public class PermissionsTombstones : esPermissionsTombstones
	{
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		public override esEntity CreateInstance()
		{
			return new PermissionsTombstones();
		}

        public static void Delete(System.Guid id)
        {            
            PermissionsTombstones entity = new PermissionsTombstones();
            entity.Id = id;
            // Accepting changes first makes the key-only object count as an existing, unchanged
            // row, so that MarkAsDeleted leads Save to issue a delete rather than an insert.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {            
            PermissionsTombstones entity = new PermissionsTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This runs the same sequence, but the caller chooses how Save reaches the database.
            entity.Save(sqlAccessType);
        }

        #region Cast Operators

		public static implicit operator AldaVio.ProjectFile.DAL.PermissionsTombstonesProxyStub(PermissionsTombstones entity)
		{
			return new PermissionsTombstonesProxyStub(entity);
		}

		#endregion
        
        #region Constructors



        public PermissionsTombstones() : base()
        {
        }

		#endregion
	}
	
}
