/*
 * Concrete tombstone entity that adds a factory hook for the base class, debugger display, a
 * static delete by key and an implicit conversion to its proxy stub for transport. Delete builds
 * an object holding only the key, marks it as an existing row and deletes it, so the record is
 * never loaded first.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("TblProjectPrefsTombstones")]
	[DataContract, KnownType(typeof(TblProjectPrefsTombstones))]
	[DebuggerDisplay("Data = {Debug}")]
	public class TblProjectPrefsTombstones : esTblProjectPrefsTombstones
	{
		/// <summary>
		/// Shows the base class's column view in the debugger without an extra wrapper node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		/// <summary>
		/// Lets base-class code create new objects of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new AldaVio.ProjectFile.DAL.TblProjectPrefsTombstones();
		}

		public static void Delete(System.Guid id)
		{
			var obj = new AldaVio.ProjectFile.DAL.TblProjectPrefsTombstones();
			obj.Id = id;
			// Calling AcceptChanges before MarkAsDeleted makes the freshly built object stand for
			// a stored row, so Save sends a delete by Id instead of treating it as a new insert.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same as the overload above, but the caller picks dynamic SQL or stored procedures for
		/// the delete.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			var obj = new AldaVio.ProjectFile.DAL.TblProjectPrefsTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		
		
		/// <summary>
		/// Converts a TblProjectPrefsTombstones instance to an AutoGenProxyStub instance, 
		/// used for remoting and web services.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesProxyStub(AldaVio.ProjectFile.DAL.TblProjectPrefsTombstones entity)
		{
			return new AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesProxyStub(entity);
		}

		public TblProjectPrefsTombstones()
		{
		}
	}
}
