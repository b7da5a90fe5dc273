/*
 * Abstract query over UnassignedSystems that exposes one esQueryItem per column for building
 * conditions such as query.SysNameGUID == key. Each item is tagged with its column name from
 * UnassignedSystemsMetadata and an esSystemType: Guid for the two key columns, String for the five
 * text columns and DateTime for the two timestamps. QueryItemFromName lets the base query resolve
 * these items from property names.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esUnassignedSystemsQuery : QueryBase
	{
		#region Constructors

		protected esUnassignedSystemsQuery()
		{
		}

		#endregion

		#region Dynamic Query Implementation
		
		protected override IMetadata Meta
		{
			get {  return UnassignedSystemsMetadata.Meta(); }
		}

		/// <summary>
		/// Maps a property name to its column item by matching PropertyNames constants exactly. Any
		/// name outside the nine cases returns null instead of throwing.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
            switch (name)
            {
                case UnassignedSystemsMetadata.PropertyNames.SysNameGUID: return this.SysNameGUID;
                case UnassignedSystemsMetadata.PropertyNames.FKDrawing: return this.FKDrawing;
                case UnassignedSystemsMetadata.PropertyNames.FigureHandle: return this.FigureHandle;
                case UnassignedSystemsMetadata.PropertyNames.Manufacturer: return this.Manufacturer;
                case UnassignedSystemsMetadata.PropertyNames.EquipmentName: return this.EquipmentName;
                case UnassignedSystemsMetadata.PropertyNames.EntityType: return this.EntityType;
                case UnassignedSystemsMetadata.PropertyNames.CurrentProjectRevision: return this.CurrentProjectRevision;
                case UnassignedSystemsMetadata.PropertyNames.CreatedOn: return this.CreatedOn;
                case UnassignedSystemsMetadata.PropertyNames.ModifiedOn: return this.ModifiedOn;
                default: return null;
            }
		}
		#endregion

		
		#region SysNameGUID

		/// <summary>
		/// Each read returns a new esQueryItem bound to this query, so repeated reads give separate
		/// item objects for the same column.
		/// </summary>
		public esQueryItem SysNameGUID
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.SysNameGUID, esSystemType.Guid); }
		}
		#endregion
		
		#region FKDrawing

		/// <summary>
		/// Typed Guid like the primary key, matching the entity's nullable Guid property.
		/// </summary>
		public esQueryItem FKDrawing
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.FKDrawing, esSystemType.Guid); }
		}
		#endregion
		
		#region FigureHandle

		/// <summary>
		/// The five text columns use esSystemType.String, matching the entity's string properties.
		/// </summary>
		public esQueryItem FigureHandle
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.FigureHandle, esSystemType.String); }
		}
		#endregion
		
		#region Manufacturer

		public esQueryItem Manufacturer
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.Manufacturer, esSystemType.String); }
		}
		#endregion
		
		#region EquipmentName

		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.EquipmentName, esSystemType.String); }
		}
		#endregion
		
		#region EntityType

		public esQueryItem EntityType
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.EntityType, esSystemType.String); }
		}
		#endregion
		
		#region CurrentProjectRevision

		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision, esSystemType.String); }
		}
		#endregion
		
		#region CreatedOn

		/// <summary>
		/// The two timestamp columns use esSystemType.DateTime, matching the entity's nullable
		/// DateTime properties.
		/// </summary>
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		#endregion
		
		#region ModifiedOn

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, UnassignedSystemsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		#endregion
		
	}
}
