/*
 * Defines the typed query surface for the sales row table in the EntitySpaces dynamic query layer.
 * A concrete subclass inherits one property per column, and each property builds a fresh
 * esQueryItem bound to this query, carrying a column name and its esSystemType for callers to
 * combine into query conditions. QueryItemFromName resolves those same items from a string name,
 * and Meta supplies the table metadata from SalesRowDataMetadata. No state is kept here beyond
 * what QueryBase holds.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Represents the SalesRowDataQuery class.
	/// </summary>
	[Serializable]
	abstract public class esSalesRowDataQuery : QueryBase
	{
		/// <summary>
		/// Each access calls SalesRowDataMetadata.Meta() instead of holding a field, so the
		/// metadata is whatever that method returns at the time; the class itself is abstract and
		/// needs a subclass to be used.
		/// </summary>
		override protected IMetadata Meta { get { return SalesRowDataMetadata.Meta(); } }

		/// <summary>
		/// Maps a property name to its query item. The keys are C# property names, not column
		/// names: passing "FKMaster" yields an item whose column is "FK_Master", while "FK_Master"
		/// itself falls through to the default. Matching is ordinal and case-sensitive, so "docno"
		/// also returns null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			#region INLINED FROM QueryProvider
			// A null name goes to the default branch and returns null rather than throwing; the as
			// String cast changes nothing because name is already a string.
			switch (name as String)
			{
				case "SalesRowGUID": return this.SalesRowGUID;
				// The only entry whose lookup key differs from the column name the property passes
				// on.
				case "FKMaster": return this.FKMaster;
				case "DocNo": return this.DocNo;
				case "LineNo": return this.LineNo;
				case "AldaVioExclusion": return this.AldaVioExclusion;
				case "AldaVioName": return this.AldaVioName;
				case "ItemNo": return this.ItemNo;
				case "PkgNo": return this.PkgNo;
				case "MfrCode": return this.MfrCode;
				case "VariantCode": return this.VariantCode;
				case "VendorItemNo": return this.VendorItemNo;
				case "ItemDescription": return this.ItemDescription;
				case "OrderQty": return this.OrderQty;
				case "UnitOfMeas": return this.UnitOfMeas;
				case "ChangeOrder": return this.ChangeOrder;
				case "ChangeOrderNo": return this.ChangeOrderNo;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				case "User5": return this.User5;
				case "User6": return this.User6;
				case "User7": return this.User7;
				case "User8": return this.User8;
				case "User9": return this.User9;
				case "User10": return this.User10;
				case "User11": return this.User11;
				case "User12": return this.User12;
				case "UserInt1": return this.UserInt1;
				case "UserInt2": return this.UserInt2;
				case "UserInt3": return this.UserInt3;
				case "UserInt4": return this.UserInt4;
				case "UserInt5": return this.UserInt5;
				case "UserInt6": return this.UserInt6;
				case "UserInt7": return this.UserInt7;
				case "UserInt8": return this.UserInt8;
				case "UserInt9": return this.UserInt9;
				case "UserInt10": return this.UserInt10;
				case "UserInt11": return this.UserInt11;
				case "UserInt12": return this.UserInt12;
				case "UserBool1": return this.UserBool1;
				case "UserBool2": return this.UserBool2;
				case "UserBool3": return this.UserBool3;
				case "UserBool4": return this.UserBool4;
				case "UserBool5": return this.UserBool5;
				case "UserBool6": return this.UserBool6;
				case "UserBool7": return this.UserBool7;
				case "UserBool8": return this.UserBool8;
				case "UserBool9": return this.UserBool9;
				case "UserBool10": return this.UserBool10;
				case "UserBool11": return this.UserBool11;
				case "UserBool12": return this.UserBool12;
				// Unknown names yield null, so anything calling this lookup has to check the
				// result before using it.
				default: return null;
			}
			#endregion
		}
		
		/// <summary>
		/// Each getter builds a new esQueryItem on every read, bound to this query instance; two
		/// reads of the same property give distinct objects for the same column, so nothing is
		/// cached or shared between uses.
		/// </summary>
		public esQueryItem SalesRowGUID
		{
			get { return new esQueryItem(this, "SalesRowGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem FKMaster
		{
			// The column name passed here is FK_Master with an underscore, unlike the property
			// name, so the item targets FK_Master in the table.
			get { return new esQueryItem(this, "FK_Master", esSystemType.Guid); }
		} 
		
		public esQueryItem DocNo
		{
			get { return new esQueryItem(this, "DocNo", esSystemType.String); }
		} 
		
		public esQueryItem LineNo
		{
			get { return new esQueryItem(this, "LineNo", esSystemType.String); }
		} 
		
		public esQueryItem AldaVioExclusion
		{
			get { return new esQueryItem(this, "AldaVioExclusion", esSystemType.Boolean); }
		} 
		
		public esQueryItem AldaVioName
		{
			get { return new esQueryItem(this, "AldaVioName", esSystemType.String); }
		} 
		
		public esQueryItem ItemNo
		{
			get { return new esQueryItem(this, "ItemNo", esSystemType.String); }
		} 
		
		public esQueryItem PkgNo
		{
			get { return new esQueryItem(this, "PkgNo", esSystemType.String); }
		} 
		
		public esQueryItem MfrCode
		{
			get { return new esQueryItem(this, "MfrCode", esSystemType.String); }
		} 
		
		public esQueryItem VariantCode
		{
			get { return new esQueryItem(this, "VariantCode", esSystemType.String); }
		} 
		
		public esQueryItem VendorItemNo
		{
			get { return new esQueryItem(this, "VendorItemNo", esSystemType.String); }
		} 
		
		public esQueryItem ItemDescription
		{
			get { return new esQueryItem(this, "ItemDescription", esSystemType.String); }
		} 
		
		public esQueryItem OrderQty
		{
			get { return new esQueryItem(this, "OrderQty", esSystemType.String); }
		} 
		
		public esQueryItem UnitOfMeas
		{
			get { return new esQueryItem(this, "UnitOfMeas", esSystemType.String); }
		} 
		
		public esQueryItem ChangeOrder
		{
			get { return new esQueryItem(this, "ChangeOrder", esSystemType.String); }
		} 
		
		public esQueryItem ChangeOrderNo
		{
			get { return new esQueryItem(this, "ChangeOrderNo", esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			// CreatedOn and ModifiedOn carry esSystemType.DateTime and are the only date-typed
			// items in the class.
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			// One of three Guid-typed items, together with SalesRowGUID and FKMaster.
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The User string items run from User5 to User12 and, like every property here, must stay
		/// in step with the matching case in QueryItemFromName, or the name lookup returns null for
		/// them.
		/// </summary>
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
		
		/// <summary>
		/// UserInt1 through UserInt12 are all typed Int32; adding or renaming one means editing
		/// both its getter and its switch case.
		/// </summary>
		public esQueryItem UserInt1
		{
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
		
		/// <summary>
		/// UserBool1 through UserBool12 are typed Boolean, as is AldaVioExclusion earlier in the
		/// class.
		/// </summary>
		public esQueryItem UserBool1
		{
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
		
		/// <summary>
		/// Last of the per-column items; the switch above lists each of these properties exactly
		/// once, in the same order they appear here.
		/// </summary>
		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		} 
	}
}
