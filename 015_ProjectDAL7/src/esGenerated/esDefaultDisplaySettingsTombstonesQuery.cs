/*
 * Query type whose items build conditions on the three DefaultDisplaySettings_tombstones columns,
 * with the table and provider information taken from the shared metadata.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDefaultDisplaySettingsTombstonesQuery : QueryBase
	{
		protected esDefaultDisplaySettingsTombstonesQuery()
		{

		}

		override protected IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsTombstonesMetadata.Meta();
			}
		}

		#region QueryItemFromName

		/// <summary>
		/// Resolves a property name, not a column name, to its query item; any other name,
		/// including "ID", returns null.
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

		public esQueryItem Id
		{
			get
			{
				// Each access returns a new item bound to the column "ID", so query.Id == id
				// compares against the key column.
				return new esQueryItem(this, DefaultDisplaySettingsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}

		#endregion
	}
}
