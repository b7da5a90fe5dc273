/*
 * Exposes the table's columns as query items for EntitySpaces dynamic queries, resolving them by
 * property name and tying them to the shared LockSysTombstonesMetadata instance.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esLockSysTombstonesQuery : QueryBase
	{		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}
		
		#region QueryItemFromName
		
		/// <summary>
		/// Maps property names to items; any name other than the three yields null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name)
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
		#endregion

        #region Deluxe QueryItems

        public esQueryItem Id
        {
            // Each access builds a new item on the database column name ID, not the property name
            // Id.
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
