/*
 * Concrete BOMDetailTombstones entity: CreateInstance returns a fresh entity of this type, the
 * static Delete helpers remove a row by key without loading it first, and an implicit conversion
 * wraps the entity in its proxy stub.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("BOMDetailTombstones"), KnownType(typeof(BOMDetailTombstones))]
	[DataContract]
	[DebuggerDisplay("Data = {Debug}")]
	public class BOMDetailTombstones : esBOMDetailTombstones
	{
		[DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new BOMDetailTombstones();
		}

		public static void Delete(System.Guid id)
		{
			// Builds an entity holding only the key, accepts it as an existing unchanged row, then
			// marks it deleted, so Save handles it as a deletion of that Id.
			var obj = new BOMDetailTombstones { Id = id };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new BOMDetailTombstones { Id = id };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		public static implicit operator BOMDetailTombstonesProxyStub(BOMDetailTombstones entity)
		{
			return new BOMDetailTombstonesProxyStub( entity );
		}
	}
}
