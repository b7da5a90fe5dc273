/*
 * Abstract query base for BOMDetailTombstones that exposes each column as an esQueryItem for
 * building filters, such as query.Where(query.Id == id). Each property returns a new item bound to
 * the database column name and type, and QueryItemFromName maps property names to those items.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esBOMDetailTombstonesQuery : QueryBase
	{
		protected esBOMDetailTombstonesQuery()
		{

		}

		#region MetadataGuid
		
		protected override IMetadata Meta { get { return BOMDetailTombstonesMetadata.Meta(); }}
		
		#endregion

		#region QueryItem

		protected override esQueryItem QueryItemFromName(string name)
		{
			// Matches property names, not column names, so "Id" resolves to column "ID"; an
			// unknown name returns null.
			switch (name)
			{
				case "Id":
					return this.Id;
				case "DeletedPK":
					return this.DeletedPK;
				case "DeletedDate":
					return this.DeletedDate;
				default: 
					return null;
			}
		}
		#endregion
		
		public  EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ID", esSystemType.Guid);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}

		public  EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}

	}
}
