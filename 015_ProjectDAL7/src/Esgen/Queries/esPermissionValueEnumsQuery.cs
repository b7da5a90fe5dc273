/*
 * Query base for the PermissionValueEnums table. It supplies one typed column item per property
 * and resolves property names to those items for the framework.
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
	public abstract class esPermissionValueEnumsQuery : QueryBase
	{		
		protected override IMetadata Meta
		{
			get { return PermissionValueEnumsMetadata.Meta(); }
		}
		
		protected override esQueryItem QueryItemFromName(string name)
		{
			// Unknown names return null instead of throwing. The property Id resolves to the
			// column "ID".
			switch (name)
			{
					case "Id": return this.Id;
					case "ValueEnum": return this.ValueEnum;
					case "CreatedOn": return this.CreatedOn;
					case "ModifiedOn": return this.ModifiedOn;
					case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}	
		
		#region Esgen QueryItems
		/// <summary>
		/// A new item is created on each access and bound to this query, so a condition such as
		/// query.Id == id attaches to it.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public esQueryItem ValueEnum
		{
			get { return new esQueryItem(this, "ValueEnum", esSystemType.String); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}
		#endregion

		protected esPermissionValueEnumsQuery()
		{
		}
	}
}
