/*
 * Supplies the typed column handles that EntitySpaces dynamic queries use for ProjectEquipment.
 * Each of the 49 properties returns a new esQueryItem bound to this query, carrying a column name
 * and an esSystemType. QueryItemFromName maps the same 49 property names to those getters, so code
 * that builds a query by string gets the same handles as code that uses the properties. Meta reads
 * the same metadata as esProjectEquipmentCollection, so a query and a collection describe the
 * table alike.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	abstract public class esProjectEquipmentQuery : QueryBase {
		protected override EntitySpaces.Interfaces.IMetadata Meta {
			get { return ProjectEquipmentMetadata.Meta(); }
		}

		/// <summary>
		/// Resolves a name by an exact, case-sensitive match on the C# property name, not on the
		/// column string. For example, "FKManufacturer" finds the handle whose column is
		/// FK_Manufacturer, while "FK_Manufacturer" falls through to default. Each hit calls the
		/// property getter, so the caller gets a freshly built esQueryItem rather than a cached
		/// one.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name) {
			switch (name) {
				case "EquipmentGUID": return this.EquipmentGUID;
				case "FKManufacturer": return this.FKManufacturer;
				case "EquipmentName": return this.EquipmentName;
				case "Abbreviation": return this.Abbreviation;
				case "AccessoryOf": return this.AccessoryOf;
				case "EquipmentDescription": return this.EquipmentDescription;
				case "ManufacturerID": return this.ManufacturerID;
				case "EquipmentID": return this.EquipmentID;
				case "EquipmentType": return this.EquipmentType;
				case "EquipmentWeight": return this.EquipmentWeight;
				case "EquipmentWeightValue": return this.EquipmentWeightValue;
				case "EquipmentHeight": return this.EquipmentHeight;
				case "EquipmentHValue": return this.EquipmentHValue;
				case "EquipmentWidth": return this.EquipmentWidth;
				case "EquipmentWValue": return this.EquipmentWValue;
				case "EquipmentDepth": return this.EquipmentDepth;
				case "EquipmentDValue": return this.EquipmentDValue;
				case "EquipmentPower": return this.EquipmentPower;
				case "EquipmentPValue": return this.EquipmentPValue;
				case "EquipmentVoltage": return this.EquipmentVoltage;
				case "EquipmentVValue": return this.EquipmentVValue;
				case "DisplayAsDA": return this.DisplayAsDA;
				case "BlockRef": return this.BlockRef;
				case "EquipmentVendor1": return this.EquipmentVendor1;
				case "EquipmentVendor2": return this.EquipmentVendor2;
				case "EquipmentCost1": return this.EquipmentCost1;
				case "EquipmentCost2": return this.EquipmentCost2;
				case "Image": return this.Image;
				case "ImagePath": return this.ImagePath;
				case "DocumentPath": return this.DocumentPath;
				case "DWGIconPath": return this.DWGIconPath;
				case "Sku": return this.Sku;
				case "Approved": return this.Approved;
				case "Category": return this.Category;
				case "IndustrySectors": return this.IndustrySectors;
				case "Synonyms": return this.Synonyms;
				case "DisplayParams": return this.DisplayParams;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "User4": return this.User4;
				case "ModifiedBy": return this.ModifiedBy;
				case "ModifiedOn": return this.ModifiedOn;
				case "CreatedOn": return this.CreatedOn;
				case "IsManufacturerApproved": return this.IsManufacturerApproved;
				case "IsManufacturerCreated": return this.IsManufacturerCreated;
				case "PlanViewFile": return this.PlanViewFile;
				case "Btu": return this.Btu;
				case "Narrative": return this.Narrative;
				// Unknown or differently cased names, such as "sku" or "BTU", return null instead
				// of throwing, so a caller that uses the result unchecked gets a
				// NullReferenceException.
				default: return null;
			}
		}
		
		/// <summary>
		/// Every getter from here on builds a new esQueryItem on each read, tied to this query
		/// instance, with the column name and type fixed in the call, so two reads of one property
		/// give two distinct objects. This handle and FKManufacturer are the two Guid-typed
		/// handles.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentGUID {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentGUID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The property name and the column string differ here: the handle targets column
		/// FK_Manufacturer, while the QueryItemFromName key is FKManufacturer.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem FKManufacturer {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FK_Manufacturer", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		} 
		
		/// <summary>
		/// EquipmentName, Abbreviation, AccessoryOf, EquipmentDescription and ManufacturerID are
		/// all String handles. AccessoryOf and ManufacturerID are therefore text, not Guid like
		/// EquipmentGUID and FKManufacturer.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentName {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentName", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Abbreviation {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Abbreviation", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem AccessoryOf {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "AccessoryOf", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentDescription {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentDescription", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ManufacturerID {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ManufacturerID", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Typed Int32 and a separate column from the Guid-typed EquipmentGUID.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentID {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentID", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentType {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentType", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Weight, height, width, depth and power each come as a pair: a Decimal handle such as
		/// this one, plus a String partner (EquipmentWeightValue, EquipmentHValue, EquipmentWValue,
		/// EquipmentDValue, EquipmentPValue).
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentWeight {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentWeight", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		/// <summary>
		/// String partner of EquipmentWeight. Comparisons and sorting on it follow text rules,
		/// under which "9" orders after "10", unlike the Decimal handle.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentWeightValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentWeightValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentHeight {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentHeight", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentHValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentHValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentWidth {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentWidth", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentWValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentWValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentDepth {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentDepth", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentDValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentDValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentPower {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentPower", EntitySpaces.DynamicQuery.esSystemType.Decimal); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentPValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentPValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Unlike the weight, height, width, depth and power handles, EquipmentVoltage is typed
		/// String rather than Decimal, so both it and EquipmentVValue are text handles.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentVoltage {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentVoltage", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentVValue {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentVValue", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// One of four Boolean handles, with Approved, IsManufacturerApproved and
		/// IsManufacturerCreated.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DisplayAsDA {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DisplayAsDA", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem BlockRef {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "BlockRef", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Vendor and cost come as numbered pairs: EquipmentVendor1 and EquipmentVendor2 are
		/// String, while EquipmentCost1 and EquipmentCost2 are Double.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentVendor1 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentVendor1", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentVendor2 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentVendor2", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// Typed Double, not Decimal like the dimension handles; Btu is the only other Double
		/// handle.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentCost1 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentCost1", EntitySpaces.DynamicQuery.esSystemType.Double); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem EquipmentCost2 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "EquipmentCost2", EntitySpaces.DynamicQuery.esSystemType.Double); }
		} 
		
		/// <summary>
		/// The only ByteArray handle. The ImagePath, DocumentPath and DWGIconPath handles that
		/// follow are plain String handles.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Image {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Image", EntitySpaces.DynamicQuery.esSystemType.ByteArray); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem ImagePath {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImagePath", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DocumentPath {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DocumentPath", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DWGIconPath {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DWGIconPath", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// The column string is uppercase SKU, while the property and the QueryItemFromName key are
		/// Sku, so name lookup works only with "Sku".
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Sku {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SKU", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Approved {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Approved", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Category {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Category", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IndustrySectors {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IndustrySectors", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem Synonyms {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Synonyms", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DisplayParams {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DisplayParams", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// User1 through User4 are four String handles with nothing else to tell them apart.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem User1 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User1", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem User2 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User2", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem User3 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User3", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem User4 {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User4", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// The only Int32 handle besides EquipmentID.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedBy {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedBy", EntitySpaces.DynamicQuery.esSystemType.Int32); }
		} 
		
		/// <summary>
		/// ModifiedOn and CreatedOn are the two DateTime handles.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IsManufacturerApproved {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IsManufacturerApproved", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IsManufacturerCreated {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IsManufacturerCreated", EntitySpaces.DynamicQuery.esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem PlanViewFile {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "PlanViewFile", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
		/// <summary>
		/// As with Sku, the column string is uppercase BTU, while the property and lookup key are
		/// Btu.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Btu {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "BTU", EntitySpaces.DynamicQuery.esSystemType.Double); }
		} 
		
		/// <summary>
		/// The last handle, matching the last case in QueryItemFromName. A new column needs both a
		/// getter here and a matching case there; otherwise name lookup returns null for it.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem Narrative {
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Narrative", EntitySpaces.DynamicQuery.esSystemType.String); }
		} 
		
	}
}
