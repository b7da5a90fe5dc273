/*
 * Abstract dynamic-query base whose column items carry the database column names, so Id filters on
 * "ID"; QueryItemFromName maps property names to those items and returns null for any other name,
 * and each property access builds a new esQueryItem.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailTombstonesQuery : QueryBase
	{
		protected esCableNoFormatDetailTombstonesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailTombstonesMetadata.Meta();
			}
		}	
		
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}

		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}
	}	
}
