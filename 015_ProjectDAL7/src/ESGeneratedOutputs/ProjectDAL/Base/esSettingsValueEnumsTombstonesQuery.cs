/*
 * Describes the queryable columns of SettingsValueEnumsTombstones for the dynamic query API, with
 * two Guid columns and one DateTime column.
 */
#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;

	[Serializable]
	public abstract class esSettingsValueEnumsTombstonesQuery : QueryBase
	{
		#region Properties

		override protected IMetadata Meta
		{
			get
			{
				return SettingsValueEnumsTombstonesMetadata.Meta();
			}
		}
	
		#endregion
		
		#region QueryItem Properties
		
		/// <summary>
		/// Maps property names, not column names, to query items; an unknown name returns null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}

		public esQueryItem Id
		{
			// Each read builds a new item, and the property Id targets the ID column.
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
		
		#endregion

		protected esSettingsValueEnumsTombstonesQuery()
		{
		}
	}
}
