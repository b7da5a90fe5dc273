/*
 * Describes the WorkOrderDetail columns for EntitySpaces dynamic queries. Each public property
 * builds an esQueryItem that ties this query to one column name and an esSystemType.
 * QueryItemFromName lets the QueryBase machinery resolve a property name string to the same items.
 * Metadata comes from WorkOrderDetailMetadata.Meta(), the same source the collection uses, so a
 * query and its collection agree on one row shape.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Adds only metadata and column items on top of QueryBase.
	/// </summary>
	[Serializable]
	abstract public class esWorkOrderDetailQuery : QueryBase 
	{
		#region Query Logic
	
		/// <summary>
		/// Shares its metadata source with esWorkOrderDetailCollection, so a change to
		/// WorkOrderDetailMetadata reaches both.
		/// </summary>
		protected override IMetadata Meta 
		{
			get
			{
				return WorkOrderDetailMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Maps a property name, not a column name, to its item: "FKWorkOrder" matches here, while
		/// the item it returns carries the column name "FK_WorkOrder".
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			// Matching is a C# string switch, so it is exact and case sensitive; "workdetguid"
			// falls through to default.
			switch(name)
			{
				// Each case calls the property getter, so every lookup yields a fresh esQueryItem
				// rather than a cached one.
				case "WorkDetGUID":			return this.WorkDetGUID;
				case "Item":			return this.Item;
				case "Description":			return this.Description;
				case "CableID":			return this.CableID;
				case "SysNameID":			return this.SysNameID;
				case "CktID":			return this.CktID;
				case "FKWorkOrder":			return this.FKWorkOrder;
				case "CreatedOn":			return this.CreatedOn;
				case "ModifiedOn":			return this.ModifiedOn;
				// The string slots run User5 to User12; the names User1 to User4 have no case and
				// return null.
				case "User5":			return this.User5;
				case "User6":			return this.User6;
				case "User7":			return this.User7;
				case "User8":			return this.User8;
				case "User9":			return this.User9;
				case "User10":			return this.User10;
				case "User11":			return this.User11;
				case "User12":			return this.User12;
				// Integer slots run UserInt1 to UserInt12.
				case "UserInt1":			return this.UserInt1;
				case "UserInt2":			return this.UserInt2;
				case "UserInt3":			return this.UserInt3;
				case "UserInt4":			return this.UserInt4;
				case "UserInt5":			return this.UserInt5;
				case "UserInt6":			return this.UserInt6;
				case "UserInt7":			return this.UserInt7;
				case "UserInt8":			return this.UserInt8;
				case "UserInt9":			return this.UserInt9;
				case "UserInt10":			return this.UserInt10;
				case "UserInt11":			return this.UserInt11;
				case "UserInt12":			return this.UserInt12;
				// Boolean slots likewise cover UserBool1 to UserBool12.
				case "UserBool1":			return this.UserBool1;
				case "UserBool2":			return this.UserBool2;
				case "UserBool3":			return this.UserBool3;
				case "UserBool4":			return this.UserBool4;
				case "UserBool5":			return this.UserBool5;
				case "UserBool6":			return this.UserBool6;
				case "UserBool7":			return this.UserBool7;
				case "UserBool8":			return this.UserBool8;
				case "UserBool9":			return this.UserBool9;
				case "UserBool10":			return this.UserBool10;
				case "UserBool11":			return this.UserBool11;
				case "UserBool12":			return this.UserBool12;
				// Adding a column means adding both a property and a case here; a property without
				// a case is reachable through its member but not by name.
				case "Image":			return this.Image;
				case "EstimatedHours":			return this.EstimatedHours;
				case "ActualHours":			return this.ActualHours;
				case "Technician":			return this.Technician;
				case "Narrative":			return this.Narrative;
				// An unknown name gives null rather than an exception, so the caller has to test
				// the result.
				default: return null;
			}
		}
		

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query instance, so items taken from
		/// two query objects refer to different queries even for the same column.
		/// </summary>
		public esQueryItem WorkDetGUID
		{
			get { return new esQueryItem(this, "WorkDetGUID", esSystemType.Guid); }
		} 

		public esQueryItem Item
		{
			get { return new esQueryItem(this, "Item", esSystemType.String); }
		} 

		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 

		public esQueryItem CableID
		{
			// CableID, SysNameID and CktID are Guid items like WorkDetGUID.
			get { return new esQueryItem(this, "CableID", esSystemType.Guid); }
		} 

		public esQueryItem SysNameID
		{
			get { return new esQueryItem(this, "SysNameID", esSystemType.Guid); }
		} 

		public esQueryItem CktID
		{
			get { return new esQueryItem(this, "CktID", esSystemType.Guid); }
		} 

		public esQueryItem FKWorkOrder
		{
			// The property name drops the underscore but the column string keeps it; the string
			// here, not the property name, is the column the item names.
			get { return new esQueryItem(this, "FK_WorkOrder", esSystemType.Guid); }
		} 

		public esQueryItem CreatedOn
		{
			// CreatedOn and ModifiedOn are the only DateTime items.
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 

		public esQueryItem User5
		{
			get { return new esQueryItem(this, "User5", esSystemType.String); }
		} 

		public esQueryItem User6
		{
			get { return new esQueryItem(this, "User6", esSystemType.String); }
		} 

		public esQueryItem User7
		{
			get { return new esQueryItem(this, "User7", esSystemType.String); }
		} 

		public esQueryItem User8
		{
			get { return new esQueryItem(this, "User8", esSystemType.String); }
		} 

		public esQueryItem User9
		{
			get { return new esQueryItem(this, "User9", esSystemType.String); }
		} 

		public esQueryItem User10
		{
			get { return new esQueryItem(this, "User10", esSystemType.String); }
		} 

		public esQueryItem User11
		{
			get { return new esQueryItem(this, "User11", esSystemType.String); }
		} 

		public esQueryItem User12
		{
			get { return new esQueryItem(this, "User12", esSystemType.String); }
		} 

		public esQueryItem UserInt1
		{
			// Every UserInt item is typed Int32.
			get { return new esQueryItem(this, "UserInt1", esSystemType.Int32); }
		} 

		public esQueryItem UserInt2
		{
			get { return new esQueryItem(this, "UserInt2", esSystemType.Int32); }
		} 

		public esQueryItem UserInt3
		{
			get { return new esQueryItem(this, "UserInt3", esSystemType.Int32); }
		} 

		public esQueryItem UserInt4
		{
			get { return new esQueryItem(this, "UserInt4", esSystemType.Int32); }
		} 

		public esQueryItem UserInt5
		{
			get { return new esQueryItem(this, "UserInt5", esSystemType.Int32); }
		} 

		public esQueryItem UserInt6
		{
			get { return new esQueryItem(this, "UserInt6", esSystemType.Int32); }
		} 

		public esQueryItem UserInt7
		{
			get { return new esQueryItem(this, "UserInt7", esSystemType.Int32); }
		} 

		public esQueryItem UserInt8
		{
			get { return new esQueryItem(this, "UserInt8", esSystemType.Int32); }
		} 

		public esQueryItem UserInt9
		{
			get { return new esQueryItem(this, "UserInt9", esSystemType.Int32); }
		} 

		public esQueryItem UserInt10
		{
			get { return new esQueryItem(this, "UserInt10", esSystemType.Int32); }
		} 

		public esQueryItem UserInt11
		{
			get { return new esQueryItem(this, "UserInt11", esSystemType.Int32); }
		} 

		public esQueryItem UserInt12
		{
			get { return new esQueryItem(this, "UserInt12", esSystemType.Int32); }
		} 

		public esQueryItem UserBool1
		{
			// All twelve UserBool items use esSystemType.Boolean.
			get { return new esQueryItem(this, "UserBool1", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool2
		{
			get { return new esQueryItem(this, "UserBool2", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool3
		{
			get { return new esQueryItem(this, "UserBool3", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool4
		{
			get { return new esQueryItem(this, "UserBool4", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool5
		{
			get { return new esQueryItem(this, "UserBool5", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool6
		{
			get { return new esQueryItem(this, "UserBool6", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool7
		{
			get { return new esQueryItem(this, "UserBool7", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool8
		{
			get { return new esQueryItem(this, "UserBool8", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool9
		{
			get { return new esQueryItem(this, "UserBool9", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool10
		{
			get { return new esQueryItem(this, "UserBool10", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool11
		{
			get { return new esQueryItem(this, "UserBool11", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		} 

		public esQueryItem Image
		{
			// Image is the only item typed esSystemType.Image.
			get { return new esQueryItem(this, "Image", esSystemType.Image); }
		} 

		public esQueryItem EstimatedHours
		{
			// EstimatedHours and ActualHours are the only Double items.
			get { return new esQueryItem(this, "EstimatedHours", esSystemType.Double); }
		} 

		public esQueryItem ActualHours
		{
			get { return new esQueryItem(this, "ActualHours", esSystemType.Double); }
		} 

		public esQueryItem Technician
		{
			// Technician and Narrative are plain String items, like Item and Description.
			get { return new esQueryItem(this, "Technician", esSystemType.String); }
		} 

		public esQueryItem Narrative
		{
			get { return new esQueryItem(this, "Narrative", esSystemType.String); }
		} 

		#endregion
		
	}
}
