/*
 * Declares the queryable columns of a discrepancy report. Each property returns a new esQueryItem
 * that binds this query, the column name and its system type, for use in expressions such as the
 * key filter in esDiscrepancyReport. QueryItemFromName maps a column name to the same items.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDiscrepancyReportQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return DiscrepancyReportMetadata.Meta(); }
		}

		public esQueryItem DiscrepGUID
		{
			// Builds a new item on every read, so two reads give separate objects for the same
			// column.
			get { return new esQueryItem(this, "DiscrepGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem Category
		{
			get { return new esQueryItem(this, "Category", esSystemType.String); }
		} 
		
		public esQueryItem SysName
		{
			get { return new esQueryItem(this, "SysName", esSystemType.String); }
		} 
		
		public esQueryItem Port
		{
			get { return new esQueryItem(this, "Port", esSystemType.String); }
		} 
		
		public esQueryItem PortType
		{
			get { return new esQueryItem(this, "PortType", esSystemType.String); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
		
		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, "CableNo", esSystemType.String); }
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
		
		
        override protected esQueryItem QueryItemFromName(string name)
        {
            // Matching is exact and case-sensitive; an unknown name returns null rather than
            // throwing.
            switch (name)
            {
                case "DiscrepGUID": return this.DiscrepGUID;
                case "Category": return this.Category;
                case "SysName": return this.SysName;
                case "Port": return this.Port;
                case "PortType": return this.PortType;
                case "Description": return this.Description;
                case "CableNo": return this.CableNo;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;
                case "RepGUID": return this.RepGUID;
                default: return null; 
            }
        }
		
	}
}
