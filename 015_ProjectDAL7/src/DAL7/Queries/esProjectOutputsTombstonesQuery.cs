/*
 * Maps the three entity properties to query items for EntitySpaces dynamic queries, each with its
 * column name and system type. It binds to the same shared metadata that the entity and collection
 * use.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectOutputsTombstonesQuery : QueryBase
	{
		#region Override Abstract Properties
		override protected IMetadata Meta
		{
			get { return ProjectOutputsTombstonesMetadata.Meta(); }
		}
		#endregion	
		
		/// <summary>
		/// Looks up items by property name, not column name; any other name returns null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
            {
                case "Id":				return this.Id;
                case "DeletedPK":				return this.DeletedPK;
                case "DeletedDate":				return this.DeletedDate;
                default:				return null;
            }
		}
		
		#region QueryItem Members
		/// <summary>
		/// Each access creates a new item. Id targets the column ID, not Id.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ID", esSystemType.Guid);
			}
        } 
        
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
        } 
        
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
        } 
        
		#endregion
		
	}
}
