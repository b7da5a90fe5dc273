/*
 * Base query for the Permissions table that exposes one esQueryItem per column for building where
 * clauses, as LoadByPrimaryKeyDynamic does with PermGUID. Each getter returns a new item bound to
 * this query, carrying the column name and its system type. Column metadata comes from
 * PermissionsMetadata through Meta.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esPermissionsQuery : QueryBase
	{
		#region IDynamicQueryable Members
		
		protected override IMetadata Meta { get { return PermissionsMetadata.Meta(); } }

		#endregion
		
		#region Default Settings

        public EntitySpaces.DynamicQuery.esQueryItem Name
        {
            get
            {
                // A fresh item is built on each access, so two reads of Name give separate objects
                // that refer to the same column.
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "Name", esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem AllowEdit
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "AllowEdit", esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem AllowDelete
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "AllowDelete", esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem AllowAddNew
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "AllowAddNew", esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem GroupName
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "GroupName", esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem PermGUID
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "PermGUID", esSystemType.Guid);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem FKGroups
        {
            get
            {
                // FKGroups targets the column FK_Groups, the only property here whose column name
                // differs from its property name.
                return new EntitySpaces.DynamicQuery.esQueryItem(this, "FK_Groups", esSystemType.Int32);
            }
        }

		#endregion
		
	}
}
