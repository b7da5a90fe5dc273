/*
 * Concrete entity for one tombstone row, whose Id, DeletedPK and DeletedDate columns live in the
 * generated base class. It adds a factory override, static delete-by-key helpers and an implicit
 * conversion to its proxy stub.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RelatedProjectsTombstones")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(RelatedProjectsTombstones))]
	public class RelatedProjectsTombstones : esRelatedProjectsTombstones
	{
	
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Lets base-class code create instances of this concrete type rather than the abstract
		/// base.
		/// </summary>
		override public EntitySpaces.Core.esEntity CreateInstance()
		{
					return new RelatedProjectsTombstones();
		}

		public static void Delete(System.Guid id)
		{
			// The row is never loaded and only its key is set. AcceptChanges makes the entity look
			// like an existing unchanged row, so MarkAsDeleted flags it for removal and Save sends
			// that delete.
			RelatedProjectsTombstones entity = new RelatedProjectsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			// Same steps as the overload above, but the caller picks dynamic SQL or stored
			// procedures for the save.
			RelatedProjectsTombstones entity = new RelatedProjectsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Implicit Conversion Operators
		public static implicit operator RelatedProjectsTombstonesProxyStub(
		RelatedProjectsTombstones entity)
		{
			return new RelatedProjectsTombstonesProxyStub(entity);
		}
		#endregion Implicit Conversion Operators
	}
}
