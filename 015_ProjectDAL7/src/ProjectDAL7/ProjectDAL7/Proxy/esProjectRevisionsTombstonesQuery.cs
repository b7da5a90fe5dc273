/*
 * Generated query base for the tombstone table, exposing each column as a typed query item and
 * mapping property names to those items for name-based lookups.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectRevisionsTombstonesQuery : QueryBase 
	{
		override protected IMetadata Meta
		{
			get { return ProjectRevisionsTombstonesMetadata.Meta(); }
		}
		
		override protected esQueryItem QueryItemFromName(string name)
		{
		    // Matches property names, not column names. "Id" finds the ID column, while "ID" or
		    // any unknown name returns null.
		    switch(name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}

		
		///<summary>
		/// Maps to ProjectRevisionsTombstones.Id
		///</summary>
		public esQueryItem Id
		{
			get
			{
				// Each access builds a new item. The property is named Id, but the item points at
				// the ID column.
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		} 
		
		///<summary>
		/// Maps to ProjectRevisionsTombstones.DeletedPK
		///</summary>
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		} 
		
		///<summary>
		/// Maps to ProjectRevisionsTombstones.DeletedDate
		///</summary>
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		} 
		
	}
}
