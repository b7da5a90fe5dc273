namespace AldaVio.ProjectFile.DAL
{
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;

    using System;

    using System.Data.SqlTypes;
    using System.Data.Common;
    
    using System.Runtime.Serialization;
    using System.Diagnostics;
    
	using System.Xml.Serialization;

	/// <summary>
    /// Entity class <see cref="GroupsTombstones"/>.
	/// </summary>
	[Serializable]
	[DataContract]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(GroupsTombstones))]
    [XmlType("GroupsTombstones")]
    public class GroupsTombstones : esGroupsTombstones
	{
        /// <summary>
        /// Used internally by the entity's hierarchical properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Factory method for creating a new Entity instance (esDefault).
		/// </summary>
		public override esEntity CreateInstance()
		{
			// Returns the concrete type so that new instances are GroupsTombstones and not the
			// abstract base.
			return new GroupsTombstones();
		}
		
		#region Static Quick Access Methods
		/// <summary>
        /// <para>Quick access method for deleting a row from the 'GroupsTombstones' table.</para>
        /// </summary>
        /// <param name="id"></param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        public static void Delete
		(
	        System.Guid id
		)
	    {
            GroupsTombstones entity = new GroupsTombstones();
			entity.Id = id;
            // AcceptChanges makes the new entity, which holds only Id, count as an existing
            // unchanged row. MarkAsDeleted and Save then issue a delete by Id without loading the
            // row first.
            entity.AcceptChanges();
			entity.MarkAsDeleted();
            entity.Save();
	    }

        /// <summary>
        /// <para>Quick access method for deleting a row from the 'GroupsTombstones' table.</para>
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sqlAccessType"></param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        public static void Delete
		(
	        System.Guid id, 
			esSqlAccessType sqlAccessType
		)
	    {
            GroupsTombstones entity = new GroupsTombstones();
			entity.Id = id;
            entity.AcceptChanges();
			entity.MarkAsDeleted();
            // Same steps as the overload above, but the caller chooses dynamic SQL or the stored
            // procedure instead of the connection setting.
            entity.Save(sqlAccessType);
	    }
		#endregion

		#region Static Implicit Casting Methods
		/// <summary>
		/// A static function that converts a GroupsTombstones to a GroupsTombstonesProxyStub. For Web Service support.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public static implicit operator GroupsTombstonesProxyStub(GroupsTombstones entity)
		{
			// Each conversion wraps the entity in a new proxy stub with all columns.
			return new GroupsTombstonesProxyStub(entity);
		}
		#endregion
	}
}
