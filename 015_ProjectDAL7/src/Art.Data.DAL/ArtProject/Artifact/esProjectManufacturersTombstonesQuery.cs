/*
 * Abstract base for queries over the tombstone table, built on the shared tombstone metadata. It
 * exposes a query item for each column and resolves property names to those items.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectManufacturersTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return ProjectManufacturersTombstonesMetadata.Meta(); }
		}

		#region QueryItemFromName
		
		/// <summary>
		/// Names are matched by exact case; any name other than the three property names returns
		/// null.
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

		/// <summary>
		/// Each access creates a new item. The property is Id but the item targets the column "ID",
		/// matching the entity.
		/// </summary>
		public esQueryItem Id
		{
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
		
	}
}
