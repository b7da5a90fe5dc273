/*
 * Abstract base for building queries on the WorkOrderTombstones table, with its schema taken from
 * WorkOrderTombstonesMetadata. Each column property returns a new query item bound to this query,
 * carrying the database column name and type, and QueryItemFromName resolves a property name to
 * one of those items.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrderTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esWorkOrderTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get
			{
				return WorkOrderTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Keys are property names, so "Id" resolves to the item for column "ID"; an unknown name
		/// returns null.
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
		
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}

	}
}
