/*
 * Maps the three GroupsTombstones column names to query items typed Guid or DateTime, taking table
 * details from the shared GroupsTombstonesMetadata.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Strongly typed query base for the GroupsTombstones table.
	/// </summary>
	[Serializable]
	public abstract class esGroupsTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}

		#region QueryItemFromName
		/// <summary>
		/// Lookup is by exact, case-sensitive property name; any other name, such as "id", yields
		/// null rather than an exception.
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

		#region esQueryItems

		/// <summary>
		/// Each read builds a new esQueryItem bound to this query, so items can be combined in
		/// expressions like query.Id == id.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}

		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}

		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}

		#endregion
	}
}
