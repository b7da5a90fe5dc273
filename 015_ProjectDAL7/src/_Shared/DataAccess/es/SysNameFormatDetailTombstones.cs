/*
 * Concrete tombstone entity built on the esSysNameFormatDetailTombstones base. It adds static
 * helpers that delete a row by key without loading it first, and an implicit conversion to its
 * proxy stub for serialization.
 */
using System;
using System.Linq;
using AldaVio.ProjectFile.DAL;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("SysNameFormatDetailTombstones")]
	[DataContract]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(SysNameFormatDetailTombstones))]
	public class SysNameFormatDetailTombstones : esSysNameFormatDetailTombstones
	{

		/// <summary>
		/// Passes through the base debugger view; RootHidden shows its entries directly under the
		/// object in the debugger.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
				
		/// <summary>
		/// Returns a new instance of this concrete type for base-class code that needs a fresh
		/// entity.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SysNameFormatDetailTombstones();
		}		
		
		/// <summary>
		/// Delete using the connection defaults
		/// </summary>
		static public void Delete(System.Guid id)
		{
			// The entity holds only the key. AcceptChanges makes it count as an existing unchanged
			// row, so MarkAsDeleted and Save act on the row with that Id.
			SysNameFormatDetailTombstones entity = new SysNameFormatDetailTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
        /// <summary>
		/// Delete using the <see cref="EntitySpaces.Interfaces.esSqlAccessType">esSqlAccessType</see>
		/// </summary>
		/// <param name="sqlAccessType">An <see cref="EntitySpaces.Interfaces.esSqlAccessType">esSqlAccessType</see> - Dynamic or StoredProcedure</param>
        static public void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
			// Same sequence, except that Save uses the given access type instead of the connection
			// default.
			SysNameFormatDetailTombstones entity = new SysNameFormatDetailTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
        }
		
		/// <summary>
		/// Performs an implicit conversion from SysNameFormatDetailTombstones to SysNameFormatDetailTombstonesProxyStub.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>An instance of the <see cref="SysNameFormatDetailTombstonesProxyStub">SysNameFormatDetailTombstonesProxyStub</see> class.</returns>
		public static implicit operator SysNameFormatDetailTombstonesProxyStub(SysNameFormatDetailTombstones entity)
		{
			return new SysNameFormatDetailTombstonesProxyStub(entity);
		}		
	}
}
