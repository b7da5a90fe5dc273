/*
 * Exposes the CableConductorsTombstones columns as typed query items for building filters and
 * selections. Id and DeletedPK are typed as Guid and DeletedDate as DateTime. QueryItemFromName
 * maps a column's string name to the matching property and returns null for any name it does not
 * know.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCableConductorsTombstonesQuery : QueryBase
	{
        protected override IMetadata Meta
        {
	        get { return CableConductorsTombstonesMetadata.Meta(); }
	    }
		
		#region Parameters Members
		
        override protected esQueryItem QueryItemFromName(string name)
        {
        	
            // Matching is exact and case-sensitive, so "id" yields null.
            switch (name)
            {
                case "Id":            return this.Id;
                case "DeletedPK":            return this.DeletedPK;
                case "DeletedDate":            return this.DeletedDate;
                default: return null;
            }
        }
		#endregion
		
        #region QueryItem Members
		
		public esQueryItem Id
		{
			// Each read builds a new item rather than returning a shared one.
			get { return new esQueryItem(this, CableConductorsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, CableConductorsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, CableConductorsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
		#endregion
		
	}
}
