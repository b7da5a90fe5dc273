/*
 * Abstract base for queries on the DrawingRevisionsTombstones table, exposing each of its three
 * columns as a typed query item for building conditions. Property names map to column names here,
 * so Id addresses the ID column. QueryItemFromName resolves items by property name and returns
 * null for any other name.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esDrawingRevisionsTombstonesQuery : QueryBase
	{
        protected override IMetadata Meta
        {
		    get { return DrawingRevisionsTombstonesMetadata.Meta(); }
        }

		#region QueryItem Properties

		public esQueryItem Id
		{
            get 
			{
                // A new item is built on every access, bound to this query and to the ID column
                // with its Guid type.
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
		
		#endregion

	    #region QueryItemFromName Method

        protected override esQueryItem QueryItemFromName(string name)
        {
            switch (name)
            {
                case "Id": 			return this.Id;
                case "DeletedPK": 		return this.DeletedPK;
                case "DeletedDate": 	return this.DeletedDate;
                
                default: 
                    return null;
            }
        }

		#endregion

	}
}
