/*
 * Abstract query base for the tombstone table: each property returns a new query item tying a
 * column name to its type, for use in expressions such as query.Id == id. QueryItemFromName maps
 * the same property names from strings and returns null for any other name.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esTblProjectPrefsTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.TblProjectPrefsTombstonesMetadata.Meta(); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 			
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 			
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 			

		/// <summary>
		/// Lookup by exact, case-sensitive property name; callers get null for an unknown name, not
		/// an exception.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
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
