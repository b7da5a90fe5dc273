/*
 * Base query type for RelatedProjectsSettings. Each column property returns a new esQueryItem
 * bound to this query, carrying the column name from metadata and the column's system type, so
 * expressions such as query.RelProjSetGUID == guid can be built. QueryItemFromName maps a property
 * name to that item, so columns can be looked up by text.
 */
using System;  
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esRelatedProjectsSettingsQuery : QueryBase
	{
		override protected IMetadata   Meta
		{
			get
			{
				return RelatedProjectsSettingsMetadata.Meta();
			}
		}		
		
		override protected esQueryItem QueryItemFromName(string name)
		{
			// The string switch is case-sensitive, so "repguid" finds no match. Unknown names
			// return null, and callers must check for it.
			switch(name)
			{
				case "RelProjSetGUID": return this.RelProjSetGUID;
				case "RelatedProjectSearchOption": return this.RelatedProjectSearchOption;
				case "AllowSearch": return this.AllowSearch;
				case "AllowEdit": return this.AllowEdit;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}
		

		
		public  esQueryItem RelProjSetGUID
		{
			// Each read builds a new item, so two reads give separate objects that refer to the
			// same column.
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RelProjSetGUID, esSystemType.Guid); }
		}
		
		public  esQueryItem RelatedProjectSearchOption
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RelatedProjectSearchOption, esSystemType.Int32); }
		}
		
		public  esQueryItem AllowSearch
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.AllowSearch, esSystemType.Boolean); }
		}
		
		public  esQueryItem AllowEdit
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.AllowEdit, esSystemType.Boolean); }
		}
		
		public  esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public  esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public  esQueryItem RepGUID
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
	}
}
