/*
 * Base query for Groups that supplies the Groups metadata. For each column it offers a query item
 * with the column name and type, for use in Where and join conditions such as query.Pk == pk.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esGroupsQuery : AldaVio.Permissions.DAL.QueryBase
	{
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AldaVio.Permissions.DAL.GroupsMetadata.Meta();
			}
		}	
		
		public EntitySpaces.DynamicQuery.esQueryItem Pk
		{
			get
			{
				// Every read builds a new item bound to this query and naming column PK.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "PK", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem GroupName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "GroupName", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem Description
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "Description", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}

	}
}
