/*
 * Query base for the tombstone table: each property returns a new query item bound to this query,
 * carrying the column name and type a filter needs. QueryItemFromName maps property names to those
 * items.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatMasterTombstonesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return CableNoFormatMasterTombstonesMetadata.Meta(); }
		}

		protected override esQueryItem QueryItemFromName(string name)
		{
			// Matches property names, not column names, so the ID column is reached as Id; any
			// other name gives null.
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
			// The Id property maps to the column ID, matching the entity.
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
