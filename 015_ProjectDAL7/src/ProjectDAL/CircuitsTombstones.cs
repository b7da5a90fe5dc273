/*
 * Concrete tombstone entity built on the abstract base that holds the column accessors. It adds a
 * factory override, static delete-by-key helpers and an implicit conversion to the serializable
 * proxy stub. Each Delete builds an in-memory entity that carries only the key, then saves it as a
 * deletion without loading the row first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.XPath;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[DataContract]
	[KnownType(typeof(CircuitsTombstones))]
	[XmlType("CircuitsTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	[Serializable]
	public class CircuitsTombstones : esCircuitsTombstones
	{
		#region Indexer - Overloads the base class

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		#endregion

		#region Custom Override Methods

		/// <summary>
		/// Base code that creates new instances gets this concrete type rather than the abstract
		/// base.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new CircuitsTombstones();
		}

		#endregion

		#region Delete Methods

		static public void Delete(System.Guid id)
		{
			CircuitsTombstones entity = new CircuitsTombstones();

			entity.Id = id;

			// Setting Id leaves the entity holding a changed value, so AcceptChanges first makes
			// it read as an existing unchanged row; MarkAsDeleted then flags it, and Save issues
			// the delete keyed on Id.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but the caller's access type (dynamic SQL or stored procedure) is passed to
		/// Save instead of coming from the connection.
		/// </summary>
		static public void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			CircuitsTombstones entity = new CircuitsTombstones();

			entity.Id = id;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#endregion

		#region Proxy Stub for Web Services

		/// <summary>
		/// The stub keeps a reference to this same entity, so changes made through the stub show up
		/// here.
		/// </summary>
		public static implicit operator CircuitsTombstonesProxyStub(CircuitsTombstones entity)
		{
			return new CircuitsTombstonesProxyStub(entity);
		}

		#endregion

	}
}
