/*
 * Defines the queryable columns of the SysnamesDrawingsSysnames junction for the dynamic query
 * builder, each with its column name and system type, and resolves a column name to its query
 * item. Meta hands back the same metadata the entity and collection classes use, so the column
 * names here must match those. Every property getter builds a new esQueryItem tied to this query,
 * so items are not cached or shared between calls.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates an esQuery enabled object
	/// </summary>
	[Serializable]
	public abstract class esSysnamesDrawingsSysnamesQuery : QueryBase
	{
		#region IEsQuery Members

		/// <summary>
		/// Returns the schema used in connecting the MetaData to the esQuery objects.
		/// </summary>
		/// <returns>An <see cref="EntitySpaces.Interfaces.IMetadata"/> interface.</returns>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return SysnamesDrawingsSysnamesMetadata.Meta();
			}
		}	
		
		
		#endregion
		
		#region QueryItemFromName Method
		
		/// <summary>
		/// This method is used internally
		/// </summary>
		/// <returns>an esQueryItem</returns>
		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			// Matching is exact and case-sensitive: "DrawingID" yields a Guid item, while
			// "drawingid" or any unlisted name falls through to null.
			switch (name)
			{
				case "SysDrawSysGUID": return this.SysDrawSysGUID;
				case "FigureHandle": return this.FigureHandle;
				case "DrawingID": return this.DrawingID;
				case "SysNameID": return this.SysNameID;
				case "SysName": return this.SysName;
				case "DrawingName": return this.DrawingName;
				case "EntityType": return this.EntityType;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
			}
			
			// Callers get null rather than an exception for a name that is not in the list.
			return null;
		}
		#endregion
		
		#region esQueryItems

		/// <summary>
		/// SysDrawSysGUID, FigureHandle, DrawingID and SysNameID are the four columns the entity's
		/// LoadByPrimaryKeyDynamic filters on, so all four must stay in this list.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem SysDrawSysGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SysDrawSysGUID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem FigureHandle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FigureHandle", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DrawingID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SysNameID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SysNameID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SysName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SysName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DrawingName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EntityType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EntityType", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// CreatedOn and ModifiedOn are typed DateTime, matching the entity's nullable DateTime
		/// properties.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// RepGUID is typed Guid like the three ID columns; the four string columns are
		/// FigureHandle, SysName, DrawingName and EntityType.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem RepGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "RepGUID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 

		
		#endregion
		
	}
}
