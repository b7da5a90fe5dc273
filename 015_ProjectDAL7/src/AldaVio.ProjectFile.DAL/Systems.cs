/*
 * Builds the query side of the 'Systems' table mapping on EntitySpaces: an abstract collection
 * base that owns one lazily created SystemsQuery, and an abstract query base that exposes one
 * typed column item per column. The collection's Query getter and GetDynamicQuery create the
 * cached query on first use, and HookupQuery wires in a query handed over by the base class. Each
 * of these paths runs InitQuery, which attaches the collection's load callback and lends the
 * collection's connection when the query has none. Load(SystemsQuery) swaps in a caller's query,
 * wires it the same way and loads through it. Both classes take their metadata from
 * SystemsMetadata.Meta().
 */
using System;
using System.Xml.Serialization;

using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'Systems' table
	/// </summary>

	[Serializable]
	public abstract class esSystemsCollection : CollectionBase<Systems>
	{
		/// <summary>
		/// The one query shared by Query, Load and GetDynamicQuery; it stays null until one of them
		/// first needs it, and Load replaces it outright.
		/// </summary>
		private SystemsQuery query;

		/// <summary>
		/// Fixed name handed to CollectionBase for this collection.
		/// </summary>
		protected override string GetCollectionName() 
		{ 
			return "SystemsCollection";
		}

		#region Query Logic
		/// <summary>
		/// Kept out of designer property grids, so reading the property there cannot create a query
		/// as a side effect.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public SystemsQuery Query
		{
			// Repeated reads return the same instance, so criteria added through several reads of
			// Query build up on one query until Load swaps it.
			get
			{
				if(this.query == null)
				{
					this.query = new SystemsQuery();
					// Runs before anything can load through the new query, so the load callback
					// and connection are in place by then.
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Any query cached earlier, with its criteria, is dropped in favour of the caller's; the
		/// result is whatever the query's own Load returns.
		/// </summary>
		public bool Load(SystemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// The field is non-null here, so the getter returns the query just stored rather than
			// creating a new one.
			return this.Query.Load();
		}
		
		/// <summary>
		/// Same lazy path as the Query getter, so the base class and callers of Query always work
		/// on one instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new SystemsQuery();
				this.InitQuery(query);
			}
	
			return this.query;
		}
		
		/// <summary>
		/// The argument must not be null: the first statement dereferences it.
		/// </summary>
		protected void InitQuery(SystemsQuery query)
		{
			// Set on every call, replacing any earlier delegate, so the loaded results reach this
			// collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A connection already set on the query is kept; the collection's connection only
			// fills the gap.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;	
		}
		
		/// <summary>
		/// The cast throws InvalidCastException when the base class passes a query that is not a
		/// SystemsQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SystemsQuery)query);
		}
		#endregion

		/// <summary>
		/// Same metadata source as the query class below, so collection and query describe one
		/// table.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return SystemsMetadata.Meta(); }
		}
	}

	/// <summary>
	/// Column items used to build criteria against the same table; each accessor pairs a column
	/// name with an esSystemType.
	/// </summary>
	[Serializable]	
	public abstract class esSystemsQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return SystemsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Name lookup is an exact, case-sensitive match on the property name. Unknown names return
		/// null instead of throwing, so callers must check the result.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "SysNameGUID": return this.SysNameGUID;
				case "Sysname": return this.Sysname;
				case "SysNameMask": return this.SysNameMask;
				case "Available": return this.Available;
				case "EquipID": return this.EquipID;
				case "Location": return this.Location;
				case "Elevation": return this.Elevation;
				case "Alias": return this.Alias;
				// The property name is "Ag" but the item it returns carries the column name "ag".
				case "Ag": return this.Ag;
				case "Manufacturer": return this.Manufacturer;
				case "EquipmentName": return this.EquipmentName;
				case "Flags": return this.Flags;
				case "IsSequencial": return this.IsSequencial;
				case "Conflict": return this.Conflict;
				case "DateAdded": return this.DateAdded;
				case "DateModified": return this.DateModified;
				case "CurrentProjectRevision": return this.CurrentProjectRevision;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "User4": return this.User4;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				case "IPAddress": return this.IPAddress;
				case "SubnetMask": return this.SubnetMask;
				case "PowerConsumption": return this.PowerConsumption;
				case "PowerConsumptionUnit": return this.PowerConsumptionUnit;
				case "Weight": return this.Weight;
				case "WeightUnit": return this.WeightUnit;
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
				case "GPSLat": return this.GPSLat;
				case "GPSLon": return this.GPSLon;
				case "GPSElevation": return this.GPSElevation;
				case "GPSLocation": return this.GPSLocation;
				// Lookup name "Btu" returns the item whose column name is "BTU".
				case "Btu": return this.Btu;
				case "Deleted": return this.Deleted;
				case "ModifiedBy": return this.ModifiedBy;
				case "CreatedBy": return this.CreatedBy;
				case "EndOfLife": return this.EndOfLife;
				case "Narrative": return this.Narrative;
				case "Vendor1": return this.Vendor1;
				case "Vendor2": return this.Vendor2;
				case "Status": return this.Status;
				default: return null;
			}
		}
		
		/// <summary>
		/// Nothing is cached: every read builds a fresh esQueryItem bound to this query, so two
		/// reads give two distinct objects for the same column.
		/// </summary>
		public esQueryItem SysNameGUID
		{
			get { return new esQueryItem(this, "SysNameGUID", esSystemType.Guid); }
		}
		
		public esQueryItem Sysname
		{
			get { return new esQueryItem(this, "Sysname", esSystemType.String); }
		}

		public esQueryItem SysNameMask
		{
			get { return new esQueryItem(this, "SysNameMask", esSystemType.String); }
		}

		public esQueryItem Available
		{
			// Boolean, like Deleted, EndOfLife and the UserBool items.
			get { return new esQueryItem(this, "Available", esSystemType.Boolean); }
		}

		public esQueryItem EquipID
		{
			get { return new esQueryItem(this, "EquipID", esSystemType.Int32); }
		}

		public esQueryItem Location
		{
			get { return new esQueryItem(this, "Location", esSystemType.String); }
		}

		public esQueryItem Elevation
		{
			get { return new esQueryItem(this, "Elevation", esSystemType.String); }
		}

		public esQueryItem Alias
		{
			get { return new esQueryItem(this, "Alias", esSystemType.String); }
		}

		/// <summary>
		/// Column string differs in case from the property name; the switch above keys on the
		/// property name.
		/// </summary>
		public esQueryItem Ag
		{
			get { return new esQueryItem(this, "ag", esSystemType.String); }
		}

		public esQueryItem Manufacturer
		{
			get { return new esQueryItem(this, "Manufacturer", esSystemType.String); }
		}

		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
		}

		public esQueryItem Flags
		{
			get { return new esQueryItem(this, "Flags", esSystemType.String); }
		}

		/// <summary>
		/// Typed String, as are Flags and Conflict, so comparisons on these columns work on text,
		/// not on a boolean.
		/// </summary>
		public esQueryItem IsSequencial
		{
			get { return new esQueryItem(this, "IsSequencial", esSystemType.String); }
		}

		public esQueryItem Conflict
		{
			get { return new esQueryItem(this, "Conflict", esSystemType.String); }
		}

		public esQueryItem DateAdded
		{
			// DateTime, as are DateModified, CreatedOn and ModifiedOn.
			get { return new esQueryItem(this, "DateAdded", esSystemType.DateTime); }
		}

		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, "DateModified", esSystemType.DateTime); }
		}

		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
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
			// Guid, the same type as SysNameGUID.
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}

		public esQueryItem IPAddress
		{
			get { return new esQueryItem(this, "IPAddress", esSystemType.String); }
		}

		public esQueryItem SubnetMask
		{
			get { return new esQueryItem(this, "SubnetMask", esSystemType.String); }
		}

		public esQueryItem PowerConsumption
		{
			// PowerConsumption and Weight are String, so ordering on them is textual; their units
			// sit in separate String columns.
			get { return new esQueryItem(this, "PowerConsumption", esSystemType.String); }
		}

		public esQueryItem PowerConsumptionUnit
		{
			get { return new esQueryItem(this, "PowerConsumptionUnit", esSystemType.String); }
		}

		public esQueryItem Weight
		{
			get { return new esQueryItem(this, "Weight", esSystemType.String); }
		}

		public esQueryItem WeightUnit
		{
			get { return new esQueryItem(this, "WeightUnit", esSystemType.String); }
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
			// UserInt1 to UserInt12 are all Int32.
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

		public esQueryItem GPSLat
		{
			// GPSLat, GPSLon and GPSElevation are Double; GPSLocation is String.
			get { return new esQueryItem(this, "GPSLat", esSystemType.Double); }
		}

		public esQueryItem GPSLon
		{
			get { return new esQueryItem(this, "GPSLon", esSystemType.Double); }
		}

		public esQueryItem GPSElevation
		{
			get { return new esQueryItem(this, "GPSElevation", esSystemType.Double); }
		}

		public esQueryItem GPSLocation
		{
			get { return new esQueryItem(this, "GPSLocation", esSystemType.String); }
		}

		public esQueryItem Btu
		{
			// Double, under the upper-case column name "BTU" while the property is Btu.
			get { return new esQueryItem(this, "BTU", esSystemType.Double); }
		}

		public esQueryItem Deleted
		{
			get { return new esQueryItem(this, "Deleted", esSystemType.Boolean); }
		}

		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.String); }
		}

		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
		}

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
		/// Each accessor has a matching case in QueryItemFromName; a column added here needs a case
		/// there too, or lookup by name returns null.
		/// </summary>
		public esQueryItem Status
		{
			get { return new esQueryItem(this, "Status", esSystemType.String); }
		}
		
	}
}
