/*
 * Query base for the tombstones table: each property returns a new typed query item bound to this
 * query and its database column. QueryItemFromName maps property names to those items and returns
 * null for unknown names.
 */
#region Using directives

using System;


using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	abstract public class esSalesRowDataTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return SalesRowDataTombstonesMetadata.Meta(); }
		}

		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				// The name is the property name "Id", while the item targets the column "ID".
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}

		#region QueryItem Properties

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

		#endregion
		
	}
}
