/*
 * Describes the columns of the Drawings table to the EntitySpaces dynamic query engine, so callers
 * can build filters, selections and sort orders against typed column handles instead of raw SQL
 * text. The Meta property links the query to the table metadata supplied by DrawingsMetadata. Each
 * public property makes a new esQueryItem that carries a column name and an esSystemType.
 * QueryItemFromName maps a property name string to the same handle, so code that holds only a
 * name, not a property reference, reaches the same column. No state is kept here beyond what
 * QueryBase holds, and no call order is imposed.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable so a built query can travel with the runtime serializer. It declares no
	/// fields of its own: every member is computed on demand, so serializing adds nothing beyond
	/// the QueryBase state. Being abstract, it is used through a subclass.
	/// </summary>
	[Serializable]
	abstract public class esDrawingsQuery : QueryBase
	{
		/// <summary>
		/// Overrides QueryBase to hand the engine this table's metadata. That metadata is what the
		/// engine consults for table and column details when it turns the query into a command.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				// Fetched through DrawingsMetadata.Meta() on every read rather than stored in a
				// field. A change to the table's metadata therefore belongs in DrawingsMetadata,
				// not here.
				return DrawingsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Resolves a property name to its query item by returning the matching property, so both
		/// paths yield an equivalent handle with the same column name and type. The match is an
		/// exact, case-sensitive string comparison against the C# property name, not the database
		/// column name. For example, "Fscm" returns the Fscm item, whose column is "FSCM", while
		/// "FSCM" or "fscm" falls through to null. A caller passing a column name for Md5 or Fscm
		/// will therefore get null.
		/// </summary>
		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			// The case order follows the property order in the Properties region. A new property
			// needs both a getter below and a case here, or name-based lookup for it returns null.
			switch (name)
			{
				// The first of three columns typed as Guid; the others are ProjectID and RepGUID.
				// Every other case resolves to a String, Boolean, DateTime, Int32 or ByteArray
				// item.
				case "DrawingGUID": return this.DrawingGUID;
				case "ProjectID": return this.ProjectID;
				case "DrawingName": return this.DrawingName;
				case "DrawingShort": return this.DrawingShort;
				case "DrawingLong": return this.DrawingLong;
				case "CurrentRevision": return this.CurrentRevision;
				case "DrawingNumber": return this.DrawingNumber;
				// The label is the property spelling "Fscm", while the item it returns names the
				// column "FSCM". This is one of two cases whose label differs from the column
				// name.
				case "Fscm": return this.Fscm;
				case "SheetPrefix": return this.SheetPrefix;
				case "DrawingPath": return this.DrawingPath;
				// Locked, CheckedOut and ExcludeFromProject resolve to Boolean items, so
				// comparisons on them take true or false values.
				case "Locked": return this.Locked;
				case "LockedBy": return this.LockedBy;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "User4": return this.User4;
				case "CheckedOut": return this.CheckedOut;
				case "CheckedOutBy": return this.CheckedOutBy;
				// Date columns in this group (ExpectedReturnDate, CreatedDate, ModifiedDate,
				// CreatedOn, ModifiedOn) resolve to DateTime items; FileTimeStamp and OldTimeStamp
				// further down do as well.
				case "ExpectedReturnDate": return this.ExpectedReturnDate;
				case "ExcludeFromProject": return this.ExcludeFromProject;
				case "Status": return this.Status;
				case "CurrentOwner": return this.CurrentOwner;
				case "CreatedDate": return this.CreatedDate;
				case "ModifiedDate": return this.ModifiedDate;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				// User5 to User12 continue the String-typed User series after the date and GUID
				// columns, so the numbered User properties are not contiguous in this switch.
				case "User5": return this.User5;
				case "User6": return this.User6;
				case "User7": return this.User7;
				case "User8": return this.User8;
				case "User9": return this.User9;
				case "User10": return this.User10;
				case "User11": return this.User11;
				case "User12": return this.User12;
				// The twelve UserInt cases resolve to Int32 items, unlike the User series, which
				// is all String.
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
				// The twelve UserBool cases resolve to Boolean items.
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
				// FileBlob is the only ByteArray column in this query.
				case "FileBlob": return this.FileBlob;
				// The label is "Md5" while the returned item names the column "MD5", the second
				// case where label and column spelling differ.
				case "Md5": return this.Md5;
				case "FileTimeStamp": return this.FileTimeStamp;
				case "OldPath": return this.OldPath;
				case "OldFileName": return this.OldFileName;
				case "OldHash": return this.OldHash;
				case "OldTimeStamp": return this.OldTimeStamp;
				// User13 through User50 close the switch. Together with User1 to User12 they make
				// fifty String-typed User columns.
				case "User13": return this.User13;
				case "User14": return this.User14;
				case "User15": return this.User15;
				case "User16": return this.User16;
				case "User17": return this.User17;
				case "User18": return this.User18;
				case "User19": return this.User19;
				case "User20": return this.User20;
				case "User21": return this.User21;
				case "User22": return this.User22;
				case "User23": return this.User23;
				case "User24": return this.User24;
				case "User25": return this.User25;
				case "User26": return this.User26;
				case "User27": return this.User27;
				case "User28": return this.User28;
				case "User29": return this.User29;
				case "User30": return this.User30;
				case "User31": return this.User31;
				case "User32": return this.User32;
				case "User33": return this.User33;
				case "User34": return this.User34;
				case "User35": return this.User35;
				case "User36": return this.User36;
				case "User37": return this.User37;
				case "User38": return this.User38;
				case "User39": return this.User39;
				case "User40": return this.User40;
				case "User41": return this.User41;
				case "User42": return this.User42;
				case "User43": return this.User43;
				case "User44": return this.User44;
				case "User45": return this.User45;
				case "User46": return this.User46;
				case "User47": return this.User47;
				case "User48": return this.User48;
				case "User49": return this.User49;
				case "User50": return this.User50;
				// Any name not listed, including null, an empty string, a column spelling such as
				// "MD5", or a differently cased property name, lands here and yields null. Callers
				// must check for null before using the result.
				default: return null;
			}
		}
		

		#region Properties

		/// <summary>
		/// Every getter in this region builds a fresh esQueryItem on each read, passing this query
		/// as owner along with the column name and type. Two reads of the same property give two
		/// distinct objects that describe the same column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DrawingGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingGUID", esSystemType.Guid); }
		}

		/// <summary>
		/// Typed as Guid like DrawingGUID, so values compared against it should be Guid values.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem ProjectID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ProjectID", esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DrawingName
		{
			// The database column name passed to esQueryItem matches the property name for this
			// and most properties. Fscm and Md5 are the exceptions.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingName", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DrawingShort
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingShort", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DrawingLong
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingLong", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CurrentRevision
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CurrentRevision", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DrawingNumber
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingNumber", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Fscm
		{
			// The column string is "FSCM" in upper case, while the property is Fscm. The column
			// string is what the item carries as its column name; the property name is what
			// QueryItemFromName matches.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FSCM", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem SheetPrefix
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SheetPrefix", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem DrawingPath
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingPath", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Locked
		{
			// Boolean-typed. Locked, CheckedOut, ExcludeFromProject and the UserBool series are
			// the Boolean columns here.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Locked", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem LockedBy
		{
			// String-typed, like the other By columns (CheckedOutBy).
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "LockedBy", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User1
		{
			// The first of the String-typed User columns. User1 to User4 sit here, User5 to User12
			// after RepGUID, and User13 to User50 at the end of the region.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User1", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User2
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User2", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User3
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User3", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User4
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User4", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CheckedOut
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CheckedOut", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CheckedOutBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CheckedOutBy", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExpectedReturnDate
		{
			// DateTime-typed. Range filters on this column compare dates.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExpectedReturnDate", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ExcludeFromProject
		{
			// Boolean-typed, so a filter on it takes true or false.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExcludeFromProject", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Status
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Status", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CurrentOwner
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CurrentOwner", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CreatedDate
		{
			// CreatedDate and ModifiedDate here, and CreatedOn and ModifiedOn below, are four
			// separate DateTime columns. Filtering on one does not involve the others.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedDate", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ModifiedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedDate", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem RepGUID
		{
			// The third Guid column, after DrawingGUID and ProjectID.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User5
		{
			// Resumes the String-typed User series at 5. It runs through User12 before the UserInt
			// block.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User5", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User6
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User6", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User7
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User7", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User8
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User8", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User9
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User9", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User10
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User10", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User11
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User11", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User12
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User12", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt1
		{
			// Int32-typed. UserInt1 to UserInt12 are the only Int32 columns in this query.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt1", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt2
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt2", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt3
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt3", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt4
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt4", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt5
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt5", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt6
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt6", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt7
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt7", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt8
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt8", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt9
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt9", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt10
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt10", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt11
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt11", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserInt12
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserInt12", esSystemType.Int32); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool1
		{
			// Boolean-typed. UserBool1 to UserBool12 follow the same pattern as UserInt, with a
			// different esSystemType.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool1", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool2
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool2", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool3
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool3", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool4
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool4", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool5
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool5", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool6
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool6", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool7
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool7", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool8
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool8", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool9
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool9", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool10
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool10", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool11
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool11", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem UserBool12
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem FileBlob
		{
			// ByteArray is the type for this column alone, so it is the only handle here whose
			// values are byte arrays rather than scalars.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileBlob", esSystemType.ByteArray); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem Md5
		{
			// The column string is "MD5" while the property is Md5, so QueryItemFromName must be
			// given "Md5" to reach this item. The column is typed as String.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "MD5", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem FileTimeStamp
		{
			// DateTime-typed, like OldTimeStamp below.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FileTimeStamp", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem OldPath
		{
			// OldPath, OldFileName and OldHash are String columns.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OldPath", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem OldFileName
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OldFileName", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem OldHash
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OldHash", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem OldTimeStamp
		{
			// DateTime-typed. It is the last non-User column before the closing User series.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "OldTimeStamp", esSystemType.DateTime); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User13
		{
			// Starts the final String-typed run, User13 to User50.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User13", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User14
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User14", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User15
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User15", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User16
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User16", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User17
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User17", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User18
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User18", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User19
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User19", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User20
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User20", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User21
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User21", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User22
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User22", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User23
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User23", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User24
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User24", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User25
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User25", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User26
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User26", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User27
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User27", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User28
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User28", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User29
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User29", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User30
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User30", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User31
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User31", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User32
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User32", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User33
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User33", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User34
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User34", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User35
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User35", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User36
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User36", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User37
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User37", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User38
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User38", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User39
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User39", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User40
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User40", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User41
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User41", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User42
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User42", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User43
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User43", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User44
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User44", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User45
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User45", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User46
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User46", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User47
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User47", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User48
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User48", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User49
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User49", esSystemType.String); }
		}

		public EntitySpaces.DynamicQuery.esQueryItem User50
		{
			// The last property. Its case in QueryItemFromName sits just before the default that
			// returns null, so a new column should get its property here and its case before that
			// default.
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "User50", esSystemType.String); }
		}

		#endregion
	}
}
