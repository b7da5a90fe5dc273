/*
 * Concrete LockSysTombstones entity built on esLockSysTombstones. The static Delete overloads
 * remove a row by Id without loading it first: each sets only the key, calls AcceptChanges, marks
 * the row deleted and saves. The implicit conversion wraps the entity in a new proxy stub.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(LockSysTombstones))]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("LockSysTombstones")]
	public class LockSysTombstones : esLockSysTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
            get
			{
				return base.Debug;
			}
		}
		
		public override esEntity CreateInstance()
		{
			return new LockSysTombstones();
		}

		static public void Delete(System.Guid id)
		{
			LockSysTombstones obj = new LockSysTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same as Delete(id), except that it saves with the given access type.
		/// </summary>
		static public void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			LockSysTombstones obj = new LockSysTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		
		public static implicit operator LockSysTombstonesProxyStub(LockSysTombstones entity)
		{
			return new AldaVio.ProjectFile.DAL.LockSysTombstonesProxyStub(entity);
		}

		public LockSysTombstones()
		{
		}
	}
}
