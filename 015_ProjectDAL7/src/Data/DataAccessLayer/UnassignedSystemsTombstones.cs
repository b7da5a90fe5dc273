using System;
using System.Data.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[XmlType("UnassignedSystemsTombstones")]
	[KnownType(typeof(UnassignedSystemsTombstones))]
	[DebuggerDisplay("Data = {Debug}")]
	public class UnassignedSystemsTombstones : esUnassignedSystemsTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges marks the new entity Unchanged so
		/// that MarkAsDeleted can turn it into a delete of that Id on Save.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			UnassignedSystemsTombstones entity = new UnassignedSystemsTombstones();
			entity.Id = id;
			// Must run before MarkAsDeleted, otherwise the entity is still a new, unsaved row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save();
		}

		/// <summary>
		/// Same as Delete(id), but saves with the given access type instead of the connection's.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			UnassignedSystemsTombstones entity = new UnassignedSystemsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// Converts the object to an object of type UnassignedSystemsTombstonesProxyStub.
		/// 
		/// I.E. Provides a type that's serializable using WCF, .NET Services or XmlSerializer
		/// </summary>
		/// <returns> A serializable version of this entity </returns>
		public static implicit operator UnassignedSystemsTombstonesProxyStub(UnassignedSystemsTombstones entity)
		{
			return new UnassignedSystemsTombstonesProxyStub(entity);
		}

		public override esEntity CreateInstance()
		{
			return new UnassignedSystemsTombstones();
		}
	}
}
