/*
 * Builds typed column references for dynamic queries over the cable number format detail table,
 * taking its metadata from CableNoFormatDetailMetadata. Each property getter creates an
 * esQueryItem bound to this query, carrying the database column name and its system type.
 * QueryItemFromName lets callers reach the same items by property name as a string. The class
 * declares no fields of its own, and concrete queries derive from it.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return CableNoFormatDetailMetadata.Meta(); }
		}	
		
					
		#region QueryItem

        /// <summary>
        /// Matches on the property name, not the column name, and C# string switches are
        /// case-sensitive. So "Id" yields the item for column ID, while "ID" or "SSMA_TimeStamp"
        /// fall through. Any unknown name returns null rather than throwing, so callers must check
        /// the result.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {
            switch (name)
            {
			    case "FormatDetailGUID": return this.FormatDetailGUID;
			    case "Id": return this.Id;
			    case "CableFormat": return this.CableFormat;
			    case "Field": return this.Field;
			    case "Sequential": return this.Sequential;
			    case "SeqOn": return this.SeqOn;
			    case "Format": return this.Format;
			    case "AllowNull": return this.AllowNull;
			    case "UserEdit": return this.UserEdit;
			    case "AlwaysDisplay": return this.AlwaysDisplay;
			    case "Order": return this.Order;
			    case "SSMATimeStamp": return this.SSMATimeStamp;
			    case "CreatedOn": return this.CreatedOn;
			    case "ModifiedOn": return this.ModifiedOn;
			    case "RepGUID": return this.RepGUID;
			    case "FKCableFormatMaster": return this.FKCableFormatMaster;
            }
            
            return null;
        }		
		
		#endregion
		
		#region esQueryItems

		public esQueryItem FormatDetailGUID
		{
			// Every read builds a new esQueryItem, so two reads of a property give two distinct
			// objects for the same column.
			get { return new esQueryItem(this, "FormatDetailGUID", esSystemType.Guid); }
		} 

		public esQueryItem Id
		{
			// The property is Id but the column is ID; only the case differs.
			get { return new esQueryItem(this, "ID", esSystemType.Int32); }
		} 
		
		public esQueryItem CableFormat
		{
			get { return new esQueryItem(this, "CableFormat", esSystemType.String); }
		} 
		
		public esQueryItem Field
		{
			get { return new esQueryItem(this, "Field", esSystemType.String); }
		} 
		
		public esQueryItem Sequential
		{
			get { return new esQueryItem(this, "Sequential", esSystemType.Boolean); }
		} 
		
		public esQueryItem SeqOn
		{
			get { return new esQueryItem(this, "SeqOn", esSystemType.String); }
		} 
		
		public esQueryItem Format
		{
			get { return new esQueryItem(this, "Format", esSystemType.String); }
		} 
		
		public esQueryItem AllowNull
		{
			get { return new esQueryItem(this, "AllowNull", esSystemType.Boolean); }
		} 
		
		public esQueryItem UserEdit
		{
			get { return new esQueryItem(this, "UserEdit", esSystemType.Boolean); }
		} 
		
		public esQueryItem AlwaysDisplay
		{
			get { return new esQueryItem(this, "AlwaysDisplay", esSystemType.Boolean); }
		} 
		
		public esQueryItem Order
		{
			get { return new esQueryItem(this, "Order", esSystemType.Int32); }
		} 
		
		public esQueryItem SSMATimeStamp
		{
			// The column name keeps the underscore from the database, unlike the property name.
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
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
		
		public esQueryItem FKCableFormatMaster
		{
			// The column name FK_CableFormatMaster differs from the property name by its
			// underscores.
			get { return new esQueryItem(this, "FK_CableFormatMaster", esSystemType.Guid); }
		} 
		
		#endregion
		
	}
}
