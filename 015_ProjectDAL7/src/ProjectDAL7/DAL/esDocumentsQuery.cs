using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Query base exposing one esQueryItem per Documents column, with metadata taken from
	/// DocumentsMetadata.
	/// </summary>
	[Serializable]
	abstract public class esDocumentsQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return DocumentsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Looks up by property name, not column name. "FKOthers" matches, but "FK_Others" returns
		/// null, and any unknown name also returns null rather than throwing. A new column needs a
		/// case here as well as a property below.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "PKDoc": return this.PKDoc;
				case "FKOthers": return this.FKOthers;
				case "Name": return this.Name;
				case "Description": return this.Description;
				case "Origin": return this.Origin;
				case "CreatedBy": return this.CreatedBy;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "DocumentBlob": return this.DocumentBlob;
				case "FKCables": return this.FKCables;
				case "FKCircuits": return this.FKCircuits;
				case "FKCustomers": return this.FKCustomers;
				case "FKNamedPaths": return this.FKNamedPaths;
				case "FKSalesMasterData": return this.FKSalesMasterData;
				case "FKSystems": return this.FKSystems;
				case "FKWorkOrder": return this.FKWorkOrder;
				case "FKBOMMaster": return this.FKBOMMaster;
				default: return null;
			}
		}
		
		/// <summary>
		/// Maps to Documents.PK_Doc
		/// </summary>
		public esQueryItem PKDoc
		{
			// Each read builds a new item bound to this query. The string is the stored column
			// name, which keeps the underscore the property name drops, as in PK_Doc versus PKDoc.
			get { return new esQueryItem(this, "PK_Doc", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_Others
		/// </summary>
		public esQueryItem FKOthers
		{
			get { return new esQueryItem(this, "FK_Others", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.Name
		/// </summary>
		public esQueryItem Name
		{
			get { return new esQueryItem(this, "Name", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to Documents.Description
		/// </summary>
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to Documents.Origin
		/// </summary>
		public esQueryItem Origin
		{
			get { return new esQueryItem(this, "Origin", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to Documents.CreatedBy
		/// </summary>
		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
		} 
		
		/// <summary>
		/// Maps to Documents.CreatedOn
		/// </summary>
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// Maps to Documents.ModifiedOn
		/// </summary>
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// Maps to Documents.DocumentBlob
		/// </summary>
		public esQueryItem DocumentBlob
		{
			// Typed as ByteArray, matching the byte[] DocumentBlob property on the proxy stub.
			get { return new esQueryItem(this, "DocumentBlob", esSystemType.ByteArray); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_Cables
		/// </summary>
		public esQueryItem FKCables
		{
			get { return new esQueryItem(this, "FK_Cables", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_Circuits
		/// </summary>
		public esQueryItem FKCircuits
		{
			get { return new esQueryItem(this, "FK_Circuits", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_Customers
		/// </summary>
		public esQueryItem FKCustomers
		{
			get { return new esQueryItem(this, "FK_Customers", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_NamedPaths
		/// </summary>
		public esQueryItem FKNamedPaths
		{
			get { return new esQueryItem(this, "FK_NamedPaths", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_SalesMasterData
		/// </summary>
		public esQueryItem FKSalesMasterData
		{
			get { return new esQueryItem(this, "FK_SalesMasterData", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_Systems
		/// </summary>
		public esQueryItem FKSystems
		{
			get { return new esQueryItem(this, "FK_Systems", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_WorkOrder
		/// </summary>
		public esQueryItem FKWorkOrder
		{
			get { return new esQueryItem(this, "FK_WorkOrder", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to Documents.FK_BOMMaster
		/// </summary>
		public esQueryItem FKBOMMaster
		{
			get { return new esQueryItem(this, "FK_BOMMaster", esSystemType.Guid); }
		} 
		
	}
}
