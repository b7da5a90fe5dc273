/*
 * Entity type for one UsersTombstones row, built on the esUsersTombstones base, with static
 * helpers that delete a row by its Guid key without loading it first.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("UsersTombstones")]
	[KnownType(typeof(UsersTombstones))]
	public class UsersTombstones : esUsersTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new UsersTombstones();
		}
		
		public static void Delete(System.Guid id)
		{
			UsersTombstones entity = new UsersTombstones();
			entity.Id = id;
			// Accepting changes before marking the entity deleted makes this new object count as
			// an existing row, so Save sends a delete keyed on id rather than dropping an unsaved
			// addition.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			UsersTombstones entity = new UsersTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// These are the same steps as the overload above; sqlAccessType is only passed on to
			// Save.
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// Allows casts from UsersTombstones to UsersTombstonesProxyStub.
		///</summary>
		public static implicit operator UsersTombstonesProxyStub(UsersTombstones entity)
		{
			return new UsersTombstonesProxyStub(entity);
		}		
		
	}
}
