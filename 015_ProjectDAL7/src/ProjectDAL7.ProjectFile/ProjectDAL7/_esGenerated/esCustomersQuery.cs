/*
 * Describes the Customers columns for building EntitySpaces dynamic queries. Each property returns
 * a new esQueryItem bound to this query, with a column name from CustomersMetadata and a system
 * type: Guid for Id and String for the rest. QueryItemFromName maps a property name string to
 * those same items, and Meta gives the base query the shared metadata.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCustomersQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get
			{
				return CustomersMetadata.Meta();
			}
		}

		/// <summary>
		/// Matching is by exact, case-sensitive property name, so "id" or any unknown name returns
		/// null rather than throwing; the base query receives that null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "Id": return this.Id;
				case "CustomerName": return this.CustomerName;
				case "CustomerFirstName": return this.CustomerFirstName;
				case "CustomerLastName": return this.CustomerLastName;
				case "PhoneOffice": return this.PhoneOffice;
				case "PhoneCell": return this.PhoneCell;
				case "PhoneHome": return this.PhoneHome;
				case "EmailWork": return this.EmailWork;
				case "EmailHome": return this.EmailHome;
				case "Address1": return this.Address1;
				case "Address2": return this.Address2;
				case "Address3": return this.Address3;
				case "City": return this.City;
				case "State": return this.State;
				case "Country": return this.Country;
				case "Zip": return this.Zip;
			}
			
			return null;
		}
		
		public esQueryItem Id
		{
			// A new item is built on every read, so two reads give separate objects. The entity's
			// dynamic primary-key load filters on this item with qry.Id == id.
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem CustomerName
		{
			// The string columns all follow this shape; only the column name taken from
			// CustomersMetadata differs between them.
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.CustomerName, esSystemType.String); }
		} 
		
		public esQueryItem CustomerFirstName
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.CustomerFirstName, esSystemType.String); }
		} 
		
		public esQueryItem CustomerLastName
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.CustomerLastName, esSystemType.String); }
		} 
		
		public esQueryItem PhoneOffice
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.PhoneOffice, esSystemType.String); }
		} 
		
		public esQueryItem PhoneCell
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.PhoneCell, esSystemType.String); }
		} 
		
		public esQueryItem PhoneHome
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.PhoneHome, esSystemType.String); }
		} 
		
		public esQueryItem EmailWork
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.EmailWork, esSystemType.String); }
		} 
		
		public esQueryItem EmailHome
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.EmailHome, esSystemType.String); }
		} 
		
		public esQueryItem Address1
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Address1, esSystemType.String); }
		} 
		
		public esQueryItem Address2
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Address2, esSystemType.String); }
		} 

		public esQueryItem Address3
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Address3, esSystemType.String); }
		} 
		
		public esQueryItem City
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.City, esSystemType.String); }
		} 
		
		public esQueryItem State
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.State, esSystemType.String); }
		} 
		
		public esQueryItem Country
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Country, esSystemType.String); }
		} 
		
		public esQueryItem Zip
		{
			get { return new esQueryItem(this, CustomersMetadata.ColumnNames.Zip, esSystemType.String); }
		} 
	}
}
