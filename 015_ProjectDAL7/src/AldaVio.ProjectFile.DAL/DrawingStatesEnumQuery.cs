/*
 * Base query type for DrawingStatesEnum that exposes each of its five columns as a typed query
 * item. It also maps property names to those items for lookups by name.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDrawingStatesEnumQuery : QueryBase
	{   
        protected override IMetadata Meta
        {
            get
            {
                return DrawingStatesEnumMetadata.Meta();
            }
        }

		protected override esQueryItem QueryItemFromName(string name)
		{
// Lookup is by property name, not column name: "Id" yields the item bound to column "ID", and any
// name not listed returns null.
switch (name)
			{
				case "Id": return this.Id;
				case "Value": return this.Value;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}		
		}
		
		

		public esQueryItem Id
		{
			// A new esQueryItem is built on every read, so each expression such as query.Id == id
			// gets its own item; note the column is "ID" while the property is Id.
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 

		public esQueryItem Value
		{
			get { return new esQueryItem(this, "Value", esSystemType.String); }
		} 

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 	
        
        

        #region ProxyStub Serialization
        
        protected esDrawingStatesEnumQuery()
		{
		}
		#endregion
	}
}
