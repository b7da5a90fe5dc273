/*
 * Query base for the PermissionsTombstones table, with typed column items for Id, DeletedPK and
 * DeletedDate and a name lookup for the framework.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;	
	using System.Data.SqlClient;
	using System.Data.Linq;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	[Serializable]
	public abstract class esPermissionsTombstonesQuery : QueryBase
	{		
		protected override IMetadata Meta
		{
			get { return PermissionsTombstonesMetadata.Meta(); }
		}
		
		protected override esQueryItem QueryItemFromName(string name)
		{
			// Maps property names to items, and an unknown name yields null. Id maps to the column
			// "ID".
			switch (name)
			{
					case "Id": return this.Id;
					case "DeletedPK": return this.DeletedPK;
					case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}	
		
		#region Esgen QueryItems
		public esQueryItem Id
		{
			// Each read builds a new item tied to this query.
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

		protected esPermissionsTombstonesQuery()
		{
		}
	}
}
