/*
 * Typed query columns for the name format master table, one per column, each read returning a new
 * esQueryItem that pairs the column name with its data type. QueryItemFromName maps a property
 * name to that item so that columns can be looked up by name. The names it accepts are the same
 * ones the entity's SetProperty switches on.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysNameFormatMasterQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return SysNameFormatMasterMetadata.Meta(); }
		}

		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "FormatGUID": return this.FormatGUID;
				case "FormatName": return this.FormatName;
				case "FormatDescription": return this.FormatDescription;
				case "FormatMaskSimple": return this.FormatMaskSimple;
				case "FormatMaskComplex": return this.FormatMaskComplex;
				case "SelectedFormat": return this.SelectedFormat;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
			}

			// A name that is not listed, including one in a different case such as "formatguid",
			// returns null because the switch compares case-sensitively.
			return null;
		}
		
		public esQueryItem FormatGUID 
		{
			// Each read builds a new item, so two reads give two distinct objects that refer to
			// the same column.
			get { return new esQueryItem(this, "FormatGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem FormatName 
		{
			get { return new esQueryItem(this, "FormatName", esSystemType.String); }
		} 
		
		public esQueryItem FormatDescription 
		{
			get { return new esQueryItem(this, "FormatDescription", esSystemType.String); }
		} 
		
		public esQueryItem FormatMaskSimple 
		{
			get { return new esQueryItem(this, "FormatMaskSimple", esSystemType.String); }
		} 
		
		public esQueryItem FormatMaskComplex 
		{
			get { return new esQueryItem(this, "FormatMaskComplex", esSystemType.String); }
		} 
		
		public esQueryItem SelectedFormat 
		{
			get { return new esQueryItem(this, "SelectedFormat", esSystemType.Boolean); }
		} 
		
		public esQueryItem CreatedOn 
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn 
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
	}
}
