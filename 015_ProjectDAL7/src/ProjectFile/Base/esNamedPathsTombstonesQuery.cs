/*
 * Describes the tombstone table's columns to the dynamic query engine. Each property builds a
 * fresh typed query item for one column, and QueryItemFromName resolves a property name to that
 * item.
 */
using System;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esNamedPathsTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return NamedPathsTombstonesMetadata.Meta(); }
}

		/// <summary>
		/// An unknown name returns null. The property Id maps to the column name "ID", not "Id".
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
			}
			return null;
		}


		public esQueryItem Id { get { return new esQueryItem(this, "ID", esSystemType.Guid); } }
		public esQueryItem DeletedPK { get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); } }
		public esQueryItem DeletedDate { get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); } }
	}
}
