/*
 * Describes the queryable columns of a cables table for EntitySpaces dynamic queries. Each column
 * property builds a fresh esQueryItem bound to this query, carrying the column name and the
 * esSystemType that sets how its values are typed. QueryItemFromName lets code that holds only a
 * column name as a string reach the same items, and returns null for any name it does not list.
 * Meta hands the QueryBase machinery the metadata object from CablesMetadata. The class is
 * abstract and declares no fields, so every value it exposes is computed on each access and the
 * class is used through a subclass.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable lets query objects pass through the runtime's serializers. The class adds no
	/// instance state of its own, so whatever gets serialized comes from QueryBase.
	/// </summary>
	[Serializable]
	abstract public class esCablesQuery : QueryBase
	{		
		/// <summary>
		/// Calls CablesMetadata.Meta() on every read and keeps no copy. Whatever that call returns
		/// is what the base class sees as this query's column metadata.
		/// </summary>
		override protected IMetadata Meta { get { return CablesMetadata.Meta(); } }
	
		/// <summary>
		/// Maps a column name to its query item with a C# string switch, which compares ordinally
		/// and is case sensitive. "CableID" matches but "cableid" or "CableId" falls through to the
		/// default and yields null, so callers must check the result. A matched case reads the
		/// property, which builds a new esQueryItem, so two lookups of the same name return
		/// different objects for the same column.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				// Each case string is spelled exactly like the property it returns and the name
				// that property passes to esQueryItem. A typo in one of the three would make a
				// lookup return null or bind the wrong column.
				case "CableGUID": return this.CableGUID;
				case "CableID": return this.CableID;
				case "CableTypeManu": return this.CableTypeManu;
				case "CableType": return this.CableType;
				case "CableNoPrefix": return this.CableNoPrefix;
				case "CableMask": return this.CableMask;
				case "CableNo": return this.CableNo;
				case "CableNoSuffix": return this.CableNoSuffix;
				// The SRC and Dest column pairs are separate entries. A lookup for a source column
				// never returns the matching destination item, even though the two share most of
				// their spelling.
				case "SRCSys": return this.SRCSys;
				case "DestSys": return this.DestSys;
				case "SRCPin": return this.SRCPin;
				case "DestPin": return this.DestPin;
				case "SRCLoc": return this.SRCLoc;
				case "SRCEl": return this.SRCEl;
				case "DestLoc": return this.DestLoc;
				case "DestEl": return this.DestEl;
				case "SRCConn": return this.SRCConn;
				case "DestConn": return this.DestConn;
				case "Integrator": return this.Integrator;
				case "Sheet": return this.Sheet;
				case "SRCAlias": return this.SRCAlias;
				// Mixed capitals count here. "DSTAlias" matches, but "DestAlias" or "DstAlias"
				// returns null. The same holds for "ReplacedBY", "SRCdB" and "DSTdB" below.
				case "DSTAlias": return this.DSTAlias;
				case "Available": return this.Available;
				case "SignalType": return this.SignalType;
				case "Length": return this.Length;
				case "ReplacedBY": return this.ReplacedBY;
				case "MultiCore": return this.MultiCore;
				case "AvailableCores": return this.AvailableCores;
				case "DateOriginated": return this.DateOriginated;
				case "DateModified": return this.DateModified;
				case "ProjectRevision": return this.ProjectRevision;
				case "Status": return this.Status;
				case "Owner": return this.Owner;
				case "CreatedBy": return this.CreatedBy;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "User4": return this.User4;
				// The names from here down are flag and text columns with no common prefix. Only
				// the exact strings listed reach an item.
				case "IsSDReversed": return this.IsSDReversed;
				case "IsVirtual": return this.IsVirtual;
				case "IsJumper": return this.IsJumper;
				case "IsHorizontal": return this.IsHorizontal;
				case "IsRiser": return this.IsRiser;
				case "IsBackbone": return this.IsBackbone;
				case "IsLockDelete": return this.IsLockDelete;
				case "FiberMode": return this.FiberMode;
				case "NamedPath": return this.NamedPath;
				case "CktNo": return this.CktNo;
				case "CktStrandNumber": return this.CktStrandNumber;
				case "CktOrdinal": return this.CktOrdinal;
				case "CktSrc": return this.CktSrc;
				case "CktDst": return this.CktDst;
				case "CktID": return this.CktID;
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
				// UserInt1 through UserInt12 follow the User1 to User12 text names. Each of the
				// twelve numbers has its own case, so a thirteenth name such as "UserInt13" falls
				// to the default.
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
				case "CoreNumber": return this.CoreNumber;
				case "SRCdB": return this.SRCdB;
				case "DSTdB": return this.DSTdB;
				case "Deleted": return this.Deleted;
				case "ModifiedBy": return this.ModifiedBy;
				case "EndOfLife": return this.EndOfLife;
				case "Narrative": return this.Narrative;
				case "Vendor1": return this.Vendor1;
				case "Vendor2": return this.Vendor2;
				case "IsBlindPatch": return this.IsBlindPatch;
				// DestSheet is the last listed column. A new column needs both a property below
				// and a matching case here, or looking it up by name returns null even though the
				// property works.
				case "DestSheet": return this.DestSheet;				
				// Unknown, empty or mistyped names all end here. A null name also ends here,
				// because the string switch compares the value against each constant and matches
				// none.
				default: return null;
			}
		}
		

		#region ESQueryItems

		/// <summary>
		/// Each getter builds a new esQueryItem from this query, the column name and a system type.
		/// Reading CableGUID twice gives two distinct items that refer to the same column, and each
		/// item keeps a reference back to this query instance.
		/// </summary>
		public esQueryItem CableGUID
		{
			get { return new esQueryItem(this, "CableGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// CableID is typed Int32, separate from the Guid-typed CableGUID above. Values compared
		/// against it are handled as 32-bit integers.
		/// </summary>
		public esQueryItem CableID
		{
			get { return new esQueryItem(this, "CableID", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// String-typed columns such as this one take text comparisons and patterns in query
		/// conditions.
		/// </summary>
		public esQueryItem CableTypeManu
		{
			get { return new esQueryItem(this, "CableTypeManu", esSystemType.String); }
		} 
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		} 
		
		public esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, "CableNoPrefix", esSystemType.String); }
		} 
		
		public esQueryItem CableMask
		{
			get { return new esQueryItem(this, "CableMask", esSystemType.String); }
		} 
		
		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, "CableNo", esSystemType.String); }
		} 
		
		public esQueryItem CableNoSuffix
		{
			get { return new esQueryItem(this, "CableNoSuffix", esSystemType.String); }
		} 
		
		public esQueryItem SRCSys
		{
			get { return new esQueryItem(this, "SRCSys", esSystemType.String); }
		} 
		
		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, "DestSys", esSystemType.String); }
		} 
		
		public esQueryItem SRCPin
		{
			get { return new esQueryItem(this, "SRCPin", esSystemType.String); }
		} 
		
		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, "DestPin", esSystemType.String); }
		} 
		
		public esQueryItem SRCLoc
		{
			get { return new esQueryItem(this, "SRCLoc", esSystemType.String); }
		} 
		
		public esQueryItem SRCEl
		{
			get { return new esQueryItem(this, "SRCEl", esSystemType.String); }
		} 
		
		public esQueryItem DestLoc
		{
			get { return new esQueryItem(this, "DestLoc", esSystemType.String); }
		} 
		
		public esQueryItem DestEl
		{
			get { return new esQueryItem(this, "DestEl", esSystemType.String); }
		} 
		
		public esQueryItem SRCConn
		{
			get { return new esQueryItem(this, "SRCConn", esSystemType.String); }
		} 
		
		public esQueryItem DestConn
		{
			get { return new esQueryItem(this, "DestConn", esSystemType.String); }
		} 
		
		public esQueryItem Integrator
		{
			get { return new esQueryItem(this, "Integrator", esSystemType.String); }
		} 
		
		public esQueryItem Sheet
		{
			get { return new esQueryItem(this, "Sheet", esSystemType.String); }
		} 
		
		public esQueryItem SRCAlias
		{
			get { return new esQueryItem(this, "SRCAlias", esSystemType.String); }
		} 
		
		public esQueryItem DSTAlias
		{
			get { return new esQueryItem(this, "DSTAlias", esSystemType.String); }
		} 
		
		/// <summary>
		/// Available is a Boolean column, so conditions on it compare against true or false rather
		/// than text.
		/// </summary>
		public esQueryItem Available
		{
			get { return new esQueryItem(this, "Available", esSystemType.Boolean); }
		} 
		
		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, "SignalType", esSystemType.String); }
		} 
		
		/// <summary>
		/// Length is the only Decimal column. It keeps exact fractional values, so a stored 12.5
		/// compares equal to 12.5m without binary rounding.
		/// </summary>
		public esQueryItem Length
		{
			get { return new esQueryItem(this, "Length", esSystemType.Decimal); }
		} 
		
		/// <summary>
		/// The name passed here keeps the capital Y of "ReplacedBY". It must stay identical to the
		/// case string in QueryItemFromName for name lookup to reach it.
		/// </summary>
		public esQueryItem ReplacedBY
		{
			get { return new esQueryItem(this, "ReplacedBY", esSystemType.String); }
		} 
		
		public esQueryItem MultiCore
		{
			get { return new esQueryItem(this, "MultiCore", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// AvailableCores is typed Boolean rather than a number. It holds a yes or no value, not a
		/// count of cores.
		/// </summary>
		public esQueryItem AvailableCores
		{
			get { return new esQueryItem(this, "AvailableCores", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// DateOriginated and DateModified are DateTime columns. CreatedOn and ModifiedOn further
		/// down are also DateTime, so the table has two pairs of creation and change times.
		/// </summary>
		public esQueryItem DateOriginated
		{
			get { return new esQueryItem(this, "DateOriginated", esSystemType.DateTime); }
		} 
		
		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, "DateModified", esSystemType.DateTime); }
		} 
		
		public esQueryItem ProjectRevision
		{
			get { return new esQueryItem(this, "ProjectRevision", esSystemType.String); }
		} 
		
		public esQueryItem Status
		{
			get { return new esQueryItem(this, "Status", esSystemType.String); }
		} 
		
		public esQueryItem Owner
		{
			get { return new esQueryItem(this, "Owner", esSystemType.String); }
		} 
		
		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		} 
		
		public esQueryItem IsSDReversed
		{
			get { return new esQueryItem(this, "IsSDReversed", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsVirtual
		{
			get { return new esQueryItem(this, "IsVirtual", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsJumper
		{
			get { return new esQueryItem(this, "IsJumper", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsHorizontal
		{
			get { return new esQueryItem(this, "IsHorizontal", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsRiser
		{
			get { return new esQueryItem(this, "IsRiser", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsBackbone
		{
			get { return new esQueryItem(this, "IsBackbone", esSystemType.Boolean); }
		} 
		
		public esQueryItem IsLockDelete
		{
			get { return new esQueryItem(this, "IsLockDelete", esSystemType.Boolean); }
		} 
		
		public esQueryItem FiberMode
		{
			get { return new esQueryItem(this, "FiberMode", esSystemType.String); }
		} 
		
		public esQueryItem NamedPath
		{
			get { return new esQueryItem(this, "NamedPath", esSystemType.String); }
		} 
		
		public esQueryItem CktNo
		{
			get { return new esQueryItem(this, "CktNo", esSystemType.String); }
		} 
		
		/// <summary>
		/// CktStrandNumber and CktOrdinal are Int32, while CktNo, CktSrc and CktDst are strings.
		/// Numeric ordering only applies to the first two.
		/// </summary>
		public esQueryItem CktStrandNumber
		{
			get { return new esQueryItem(this, "CktStrandNumber", esSystemType.Int32); }
		} 
		
		public esQueryItem CktOrdinal
		{
			get { return new esQueryItem(this, "CktOrdinal", esSystemType.Int32); }
		} 
		
		public esQueryItem CktSrc
		{
			get { return new esQueryItem(this, "CktSrc", esSystemType.String); }
		} 
		
		public esQueryItem CktDst
		{
			get { return new esQueryItem(this, "CktDst", esSystemType.String); }
		} 
		
		/// <summary>
		/// CktID is typed Guid, unlike the string CktNo above it. Conditions on it take a Guid
		/// value.
		/// </summary>
		public esQueryItem CktID
		{
			get { return new esQueryItem(this, "CktID", esSystemType.Guid); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// RepGUID is the third Guid-typed column, after CableGUID and CktID.
		/// </summary>
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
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
		
		/// <summary>
		/// UserInt1 to UserInt12 are all Int32. Each is a separate property with its own name
		/// string, and none is derived from an index.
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
		/// UserBool1 to UserBool12 are all Boolean. This matches the twelve User text columns and
		/// twelve UserInt columns.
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
		
		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// CoreNumber is Int32, while MultiCore and AvailableCores above are Boolean.
		/// </summary>
		public esQueryItem CoreNumber
		{
			get { return new esQueryItem(this, "CoreNumber", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// SRCdB and DSTdB are typed String, not a number. Ordering or range conditions on them
		/// compare text, so "10" sorts before "9".
		/// </summary>
		public esQueryItem SRCdB
		{
			get { return new esQueryItem(this, "SRCdB", esSystemType.String); }
		} 
		
		public esQueryItem DSTdB
		{
			get { return new esQueryItem(this, "DSTdB", esSystemType.String); }
		} 
		
		/// <summary>
		/// Deleted is a Boolean column. Nothing in this class filters on it, so a query sees
		/// deleted rows unless a condition on this item is added.
		/// </summary>
		public esQueryItem Deleted
		{
			get { return new esQueryItem(this, "Deleted", esSystemType.Boolean); }
		} 
		
		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.String); }
		} 
		
		/// <summary>
		/// EndOfLife is Boolean like Deleted. It is a separate flag with its own name, not derived
		/// from Deleted.
		/// </summary>
		public esQueryItem EndOfLife
		{
			get { return new esQueryItem(this, "EndOfLife", esSystemType.Boolean); }
		} 
		
		public esQueryItem Narrative
		{
			get { return new esQueryItem(this, "Narrative", esSystemType.String); }
		} 
		
		public esQueryItem Vendor1
		{
			get { return new esQueryItem(this, "Vendor1", esSystemType.String); }
		} 
		
		public esQueryItem Vendor2
		{
			get { return new esQueryItem(this, "Vendor2", esSystemType.String); }
		} 
		
		/// <summary>
		/// IsBlindPatch joins the other Is-prefixed Boolean columns but sits after the vendor
		/// columns. Its case in QueryItemFromName likewise comes near the end.
		/// </summary>
		public esQueryItem IsBlindPatch
		{
			get { return new esQueryItem(this, "IsBlindPatch", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// DestSheet is the last property. Like every other getter it returns a new item on each
		/// read and stores nothing.
		/// </summary>
		public esQueryItem DestSheet
		{
			get { return new esQueryItem(this, "DestSheet", esSystemType.String); }
		} 
		
		#endregion
		
	}
}
