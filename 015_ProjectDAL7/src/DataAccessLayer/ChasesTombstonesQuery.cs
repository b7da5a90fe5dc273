/*
 * Provides typed query columns for the tombstone table. Each property returns a new esQueryItem
 * bound to this query with the database column name and type, so query.Id == id compares against
 * the "ID" column.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esChasesTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
        {
            get
            {
	            return ChasesTombstonesMetadata.Meta();
            }
        }	
		
		public esQueryItem Id
		{
		   get { return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }	
		}

		public esQueryItem DeletedPK
		{
		   get { return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }	
		}

		public esQueryItem DeletedDate
		{
		   get { return new esQueryItem(this, ChasesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }	
		}

		/// <summary>
		/// Maps property names to query items. Column names such as "ID" and any unknown names
		/// return null.
		/// </summary>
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
	}
}
