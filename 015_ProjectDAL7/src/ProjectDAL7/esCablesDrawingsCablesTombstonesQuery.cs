/*
 * Gives query items for the three tombstone columns, mapping property names to column names and
 * types; note that property Id maps to column "ID". Each property access builds a new esQueryItem.
 * QueryItemFromName resolves the same property names and returns null for any other name.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCablesDrawingsCablesTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return CablesDrawingsCablesTombstonesMetadata.Meta(); }
		}	
		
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
		
	}
}
