/*
 * Abstract query base for the tombstone table. It exposes one query item per column and resolves
 * property names to those items for the dynamic query machinery.
 */
using System;
using System.CodeDom.Compiler;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedSystemsTombstonesQuery : QueryBase
	{
		#region Public Meta Data Properties

		protected override IMetadata Meta
		{
			get { return UnassignedSystemsTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Unknown names return null rather than throwing.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
					case "Id": return this.Id;
					case "DeletedPK": return this.DeletedPK;
					case "DeletedDate": return this.DeletedDate;

				default: return null;
			}
		}

		#endregion

		public esQueryItem Id
		{
			// Every access creates a new esQueryItem. Note that property Id maps to column "ID".
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}

		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}

		protected esUnassignedSystemsTombstonesQuery() { }
	}
}
