/*
 * Lists the settings columns as typed query items for building dynamic queries, and maps a column
 * name back to its item.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
	
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSettingsQuery : QueryBase
	{
		#region IMetadata

		override protected IMetadata Meta
		{
			get { return ProjectSettingsMetadata.Meta(); }
		}
		#endregion
		
		#region QueryItem Properties
		
		/// <summary>
		/// Each access creates a new esQueryItem bound to this query, so an expression such as
		/// query.SettingD == id refers to this query's column.
		/// </summary>
		public esQueryItem SettingD
		{
			get	{ return new esQueryItem(this, "SettingD", esSystemType.Guid); }
		} 
		
		public esQueryItem SettingName
		{
			get	{ return new esQueryItem(this, "SettingName", esSystemType.String); }
		} 
		
		public esQueryItem SettingValue
		{
			get	{ return new esQueryItem(this, "SettingValue", esSystemType.String); }
		} 
		
		public esQueryItem DefaultValue
		{
			get	{ return new esQueryItem(this, "DefaultValue", esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get	{ return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get	{ return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get	{ return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		#endregion
		
		/// <summary>
		/// Returns null for any name that is not one of the seven columns, so callers must check
		/// for it.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name) {
				case "SettingD": return this.SettingD;
				case "SettingName": return this.SettingName;
				case "SettingValue": return this.SettingValue;
				case "DefaultValue": return this.DefaultValue;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}
	}
}
