/*
 * Gives data access to the NamedPaths table through two abstract EntitySpaces bases: a collection
 * of NamedPaths entities and a query that exposes each column for building conditions. The
 * collection holds one NamedPathsQuery. Query or GetDynamicQuery creates it lazily, and Load
 * replaces it. Every path that installs a query runs it through InitQuery, which gives it the
 * collection's load callback and, when it has none of its own, the collection's connection. The
 * query type turns columns into esQueryItem objects, both through typed properties and through
 * QueryItemFromName for lookups by string. Both types read their column layout from
 * NamedPathsMetadata.Meta().
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{		
	/// <summary>
	/// Encapsulates the 'NamedPaths' table
	/// </summary>

	[Serializable]
	public abstract class esNamedPathsCollection : CollectionBase<NamedPaths>
	{
		#region Protected Members
		
		/// <summary>
		/// The query this collection loads through. It is null until Query, GetDynamicQuery or Load
		/// sets it. After that the same instance is reused, so conditions added through Query build
		/// up until Load swaps in another query.
		/// </summary>
		private NamedPathsQuery query = null;
		
		#endregion

		/// <summary>
		/// Uses the same metadata source as esNamedPathsQuery.Meta, so the collection and its query
		/// describe the same columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return NamedPathsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Returns a fixed name, not one built from the runtime type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "NamedPathsCollection";
		}

		/// <summary>
		/// Browsable(false) keeps this property out of design-time property grids.
		/// </summary>
		[BrowsableAttribute(false)]
		public NamedPathsQuery Query
		{
			// On first read this creates and initializes the query, then hands back that same
			// instance on every later read. This lets a caller add conditions through Query and
			// then load them.
			get
			{
				if (query == null)
				{
					query = new NamedPathsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Replaces any held query with the one given and wires it to this collection with
		/// InitQuery. It then loads through the Query property, which now returns that same
		/// instance because the field is non-null. A null argument is stored first and then throws
		/// inside InitQuery, so the earlier query is dropped in either case.
		/// </summary>
		public bool Load(NamedPathsQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Gives the base class the same lazily created query as the Query property, with identical
		/// creation and setup, so neither entry point hands out a query that has skipped InitQuery.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new NamedPathsQuery();
				InitQuery(query);
			}
			
			return query;
		}
		
		/// <summary>
		/// Wires a query to this collection and runs on every install path: lazy creation, Load and
		/// HookupQuery.
		/// </summary>
		protected void InitQuery(NamedPathsQuery query)
		{
			// Whichever query last went through InitQuery gets this collection's OnQueryLoaded as
			// its load callback.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// The collection's connection is copied in only when the query has none, so a query
			// that already carries its own connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The base passes a general esDynamicQuery. The cast means that anything other than a
		/// NamedPathsQuery throws InvalidCastException here before InitQuery runs.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((NamedPathsQuery)query);
		}
	}
	
	/// <summary>
	/// Encapsulates the 'NamedPaths' table
	/// </summary>

	[Serializable]
	public abstract class esNamedPathsQuery : QueryBase
	{
		/// <summary>
		/// Uses the same metadata source as the collection's Meta, so query items and loaded
		/// entities refer to one column set.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return NamedPathsMetadata.Meta(); }
		}
		
		#region Query Methods
		
		/// <summary>
		/// Maps a property name to its query item by exact, case-sensitive string match. An unknown
		/// name returns null rather than throwing. For example, "SSMATimeStamp" finds the timestamp
		/// item, while its column spelling "SSMA_TimeStamp" falls through to the default.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "NamedPathGUID": return this.NamedPathGUID;
				case "NamedPath": return this.NamedPath;
				case "PathLength": return this.PathLength;
				case "PathLengthValue": return this.PathLengthValue;
				case "SlopFactor": return this.SlopFactor;
				case "End1EntryPosition": return this.End1EntryPosition;
				case "End2EntryPosition": return this.End2EntryPosition;
				case "ServiceLoopLength": return this.ServiceLoopLength;
				case "End1RackSpaces": return this.End1RackSpaces;
				case "End2RackSpaces": return this.End2RackSpaces;
				case "SSMATimeStamp": return this.SSMATimeStamp;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "User4": return this.User4;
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
				// Callers must handle null for any name outside the cases above.
				default: return null;
			}
		}
		
		#endregion
					
		#region Esquery Properties
		
		#region NamedPathGUID
		
		/// <summary>
		/// Each property in this region builds a new esQueryItem on every read. The item is tied to
		/// this query, one column name and one esSystemType, so two reads give distinct objects
		/// that name the same column.
		/// </summary>
		public esQueryItem NamedPathGUID
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.NamedPathGUID, esSystemType.Guid); }
		}
		
		#endregion
		#region NamedPath
		
		public esQueryItem NamedPath
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.NamedPath, esSystemType.String); }
		}
		
		#endregion
		#region PathLength
		
		/// <summary>
		/// Typed Int32, while PathLengthValue below is typed String, so conditions on the two take
		/// a number and text respectively.
		/// </summary>
		public esQueryItem PathLength
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.PathLength, esSystemType.Int32); }
		}
		
		#endregion
		#region PathLengthValue
		
		public esQueryItem PathLengthValue
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.PathLengthValue, esSystemType.String); }
		}
		
		#endregion
		#region SlopFactor
		
		/// <summary>
		/// The only Double column, so conditions on it compare floating-point values.
		/// </summary>
		public esQueryItem SlopFactor
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.SlopFactor, esSystemType.Double); }
		}
		
		#endregion
		#region End1EntryPosition
		
		/// <summary>
		/// The two entry positions are typed as strings, unlike the Int32 rack-space columns for
		/// the same two ends.
		/// </summary>
		public esQueryItem End1EntryPosition
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.End1EntryPosition, esSystemType.String); }
		}
		
		#endregion
		#region End2EntryPosition
		
		public esQueryItem End2EntryPosition
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.End2EntryPosition, esSystemType.String); }
		}
		
		#endregion
		#region ServiceLoopLength
		
		public esQueryItem ServiceLoopLength
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.ServiceLoopLength, esSystemType.Int32); }
		}
		
		#endregion
		#region End1RackSpaces
		
		public esQueryItem End1RackSpaces
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.End1RackSpaces, esSystemType.Int32); }
		}
		
		#endregion
		#region End2RackSpaces
		
		public esQueryItem End2RackSpaces
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.End2RackSpaces, esSystemType.Int32); }
		}
		
		#endregion
		#region SSMATimeStamp
		
		/// <summary>
		/// This item passes a literal column name instead of a NamedPathsMetadata.ColumnNames
		/// constant, and that name differs from the property name by an underscore. Renaming the
		/// column means editing this string. The value type is a byte array.
		/// </summary>
		public esQueryItem SSMATimeStamp
		{
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
		}
		
		#endregion
		#region CreatedOn
		
		/// <summary>
		/// CreatedOn and ModifiedOn are both DateTime items, so range conditions on them take date
		/// values.
		/// </summary>
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		#endregion
		#region ModifiedOn
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		#endregion
		#region RepGUID
		
		/// <summary>
		/// Typed Guid, like NamedPathGUID.
		/// </summary>
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
		#endregion
		#region User1
		
		/// <summary>
		/// User1 through User12 all follow this pattern: a String item over the matching
		/// ColumnNames constant.
		/// </summary>
		public esQueryItem User1
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User1, esSystemType.String); }
		}
		
		#endregion
		#region User2
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User2, esSystemType.String); }
		}
		
		#endregion
		#region User3
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User3, esSystemType.String); }
		}
		
		#endregion
		#region User4
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User4, esSystemType.String); }
		}
		
		#endregion
		#region User5
		
		public esQueryItem User5
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User5, esSystemType.String); }
		}
		
		#endregion
		#region User6
		
		public esQueryItem User6
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User6, esSystemType.String); }
		}
		
		#endregion
		#region User7
		
		public esQueryItem User7
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User7, esSystemType.String); }
		}
		
		#endregion
		#region User8
		
		public esQueryItem User8
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User8, esSystemType.String); }
		}
		
		#endregion
		#region User9
		
		public esQueryItem User9
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User9, esSystemType.String); }
		}
		
		#endregion
		#region User10
		
		public esQueryItem User10
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User10, esSystemType.String); }
		}
		
		#endregion
		#region User11
		
		public esQueryItem User11
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User11, esSystemType.String); }
		}
		
		#endregion
		#region User12
		
		public esQueryItem User12
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.User12, esSystemType.String); }
		}
		
		#endregion
		#region UserInt1
		
		/// <summary>
		/// UserInt1 through UserInt12 all use Int32 items, so conditions on them take integer
		/// values.
		/// </summary>
		public esQueryItem UserInt1
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt1, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt2
		
		public esQueryItem UserInt2
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt2, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt3
		
		public esQueryItem UserInt3
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt3, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt4
		
		public esQueryItem UserInt4
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt4, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt5
		
		public esQueryItem UserInt5
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt5, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt6
		
		public esQueryItem UserInt6
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt6, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt7
		
		public esQueryItem UserInt7
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt7, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt8
		
		public esQueryItem UserInt8
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt8, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt9
		
		public esQueryItem UserInt9
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt9, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt10
		
		public esQueryItem UserInt10
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt10, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt11
		
		public esQueryItem UserInt11
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt11, esSystemType.Int32); }
		}
		
		#endregion
		#region UserInt12
		
		public esQueryItem UserInt12
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserInt12, esSystemType.Int32); }
		}
		
		#endregion
		#region UserBool1
		
		/// <summary>
		/// UserBool1 through UserBool12 all use Boolean items over the matching ColumnNames
		/// constants.
		/// </summary>
		public esQueryItem UserBool1
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool1, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool2
		
		public esQueryItem UserBool2
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool2, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool3
		
		public esQueryItem UserBool3
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool3, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool4
		
		public esQueryItem UserBool4
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool4, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool5
		
		public esQueryItem UserBool5
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool5, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool6
		
		public esQueryItem UserBool6
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool6, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool7
		
		public esQueryItem UserBool7
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool7, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool8
		
		public esQueryItem UserBool8
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool8, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool9
		
		public esQueryItem UserBool9
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool9, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool10
		
		public esQueryItem UserBool10
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool10, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool11
		
		public esQueryItem UserBool11
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool11, esSystemType.Boolean); }
		}
		
		#endregion
		#region UserBool12
		
		/// <summary>
		/// The last column property. A column added here also needs a matching case in
		/// QueryItemFromName, or lookups by name return null for it.
		/// </summary>
		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, NamedPathsMetadata.ColumnNames.UserBool12, esSystemType.Boolean); }
		}
		
		#endregion
		
		#endregion
	}
}
