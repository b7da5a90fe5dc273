/*
 * Query base for drawing tombstones that exposes one query item per column and resolves property
 * names to them; the Id property targets the column named ID.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDrawingsTombstonesQuery : QueryBase
	{ 	
		protected esDrawingsTombstonesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get { return DrawingsTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Matches property names exactly; any other name, including the column spelling ID,
		/// returns null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id":
					return this.Id;
					
				case "DeletedPK":
					return this.DeletedPK;
					
				case "DeletedDate":
					return this.DeletedDate;
					
				default:
					return null;
			}
		}	
		
		/// <summary>
		/// A new item is created on every read.
		/// </summary>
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
		
	}
}
