/*
 * Describes the OrphanedSystems columns for dynamic queries. Each property hands out a new
 * esQueryItem bound to this query, carrying the column name and its system type. QueryItemFromName
 * finds those same items from a column name. Guid is used for SysNameGUID and FKDrawing, DateTime
 * for CreatedOn and ModifiedOn, and String for the other columns. Metadata comes from
 * OrphanedSystemsMetadata, which the entity and collection classes also return from their Meta
 * properties.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esOrphanedSystemsQuery : QueryBase
	{
		protected esOrphanedSystemsQuery()
		{
		}
		
		#region QueryItemFromName Method
		
		/// <summary>
		/// Looks up a query item from a column name. The switch is case-sensitive, so an unknown or
		/// differently cased name, such as "sysname", returns null instead of throwing.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "SysNameGUID": return this.SysNameGUID;
				case "FKDrawing": return this.FKDrawing;
				case "FigureHandle": return this.FigureHandle;
				case "SysName": return this.SysName;
				case "QualifiedLocation": return this.QualifiedLocation;
				case "Manufacturer": return this.Manufacturer;
				case "EquipmentName": return this.EquipmentName;
				case "EntityType": return this.EntityType;
				case "CurrentProjectRevision": return this.CurrentProjectRevision;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "OrphanedAt": return this.OrphanedAt;
				case "ErrorMessage": return this.ErrorMessage;
			}
			return null;
		}
		
		#endregion
		
		#region esQueryItems
		
		/// <summary>
		/// Builds a new item on every read, so each condition, such as query.SysNameGUID ==
		/// sysNameGUID in LoadByPrimaryKeyDynamic, gets its own instance.
		/// </summary>
		public esQueryItem SysNameGUID
		{
			get { return new esQueryItem(this, "SysNameGUID", esSystemType.Guid); }
		}
		
		public esQueryItem FKDrawing
		{
			get { return new esQueryItem(this, "FKDrawing", esSystemType.Guid); }
		}
		
		public esQueryItem FigureHandle
		{
			get { return new esQueryItem(this, "FigureHandle", esSystemType.String); }
		}
		
		public esQueryItem SysName
		{
			get { return new esQueryItem(this, "SysName", esSystemType.String); }
		}
		
		public esQueryItem QualifiedLocation
		{
			get { return new esQueryItem(this, "QualifiedLocation", esSystemType.String); }
		}
		
		public esQueryItem Manufacturer
		{
			get { return new esQueryItem(this, "Manufacturer", esSystemType.String); }
		}
		
		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
		}
		
		public esQueryItem EntityType
		{
			get { return new esQueryItem(this, "EntityType", esSystemType.String); }
		}
		
		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem OrphanedAt
		{
			get { return new esQueryItem(this, "OrphanedAt", esSystemType.String); }
		}
		
		public esQueryItem ErrorMessage
		{
			get { return new esQueryItem(this, "ErrorMessage", esSystemType.String); }
		}
		
		#endregion
		
		protected override IMetadata Meta
		{
			get { return OrphanedSystemsMetadata.Meta(); }
		}
	}
}
