/*
 * Provides typed query columns for ProjectSettingsTombstones. Each property returns a new
 * esQueryItem bound to its database column and type, and QueryItemFromName maps property names to
 * those items.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectSettingsTombstonesQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return ProjectSettingsTombstonesMetadata.Meta(); }
		}	

	
		#region QueryItemFromName & esQueryItem
		
		/// <summary>
		/// Names are property names, so "Id" resolves to the column "ID". Any unknown name returns
		/// null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
				switch(name)
				{
					case "Id": return this.Id;
					case "DeletedPK": return this.DeletedPK;
					case "DeletedDate": return this.DeletedDate;
					default: return null;
				}
		}
		#endregion
		
		#region Properties

		public esQueryItem Id 
    	{ 
    		// A new item is created on every access, so each reference in an expression is a
    		// separate object.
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
