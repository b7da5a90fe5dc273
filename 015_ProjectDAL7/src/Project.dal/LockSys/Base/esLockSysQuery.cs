/*
 * Query base for the LockSys table. Each column property returns a new esQueryItem bound to this
 * query, carrying the metadata column name and its system type, for building filters and
 * selections. QueryItemFromName maps property names to those items so a column can be referenced
 * by a string.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esLockSysQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}
	
		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "LockID":  return this.LockID;
				case "LockSystems":  return this.LockSystems;
				case "LockedBy":  return this.LockedBy;
				case "CreatedOn":  return this.CreatedOn;
				case "ModifiedOn":  return this.ModifiedOn;
				case "RepGUID":  return this.RepGUID;
				// An unknown name yields null instead of throwing, so the caller must handle a
				// missing column.
				default: return null;
			}
		}
		


		public EntitySpaces.DynamicQuery.esQueryItem LockID
		{
			// A new item is built on every read, so two reads of the same property give two
			// separate objects tied to this query.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.LockID, esSystemType.Int32); }
		} 
			
		public EntitySpaces.DynamicQuery.esQueryItem LockSystems
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.LockSystems, esSystemType.Boolean); }
		} 
			
		public EntitySpaces.DynamicQuery.esQueryItem LockedBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.LockedBy, esSystemType.String); }
		} 
			
		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
			
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
			
		public EntitySpaces.DynamicQuery.esQueryItem RepGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, LockSysMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
	}
}
