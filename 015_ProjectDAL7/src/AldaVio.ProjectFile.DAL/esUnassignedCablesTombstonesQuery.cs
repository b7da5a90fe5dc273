using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesTombstonesQuery : QueryBase
	{		
	    #region QueryItem
		/// <summary>
		/// Maps property names to query items. An unknown name returns null, not an exception.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		#endregion

		#region IDynamicQuery Members

		/// <summary>
		/// Gets the <see cref="EntitySpaces.Interfaces.IMetadata"/> object for this 
		/// <see cref="EntitySpaces.Core.esEntity"/> child class.
		/// </summary>
		/// <value>The <see cref="EntitySpaces.Interfaces.IMetadata"/> object.</value>
		protected override IMetadata Meta
		{
			get { return UnassignedCablesTombstonesMetadata.Meta(); }
		}	
		#endregion
		
	    #region MetadataBasedSqlClause
		/// <summary>
		/// Gets the Id property. This method is used in OR Mapping.
		/// </summary>
		public esQueryItem Id
		{
			// Uses the column name "ID", not the property name. Each read creates a new query
			// item.
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Gets the DeletedPK property. This method is used in OR Mapping.
		/// </summary>
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Gets the DeletedDate property. This method is used in OR Mapping.
		/// </summary>
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 
		#endregion
			
	}
}
