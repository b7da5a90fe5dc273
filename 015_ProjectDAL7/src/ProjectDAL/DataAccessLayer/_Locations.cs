/*
 * Maps one row of a locations table onto an EntitySpaces entity. Typed properties read and write
 * column values held by the EntityBase base class; text writes are checked against column lengths
 * from metadata, and a change notification is raised only when the base setter returns true. Rows
 * are loaded by their Guid key either through a dynamically built LocationsQuery or through a
 * stored procedure, chosen by the connection's SQL access type or by the caller. A nested
 * esStrings view exposes every column as text, turning null into an empty string on read and
 * parsing text into the column's type on write. SetProperty routes string or null input through
 * that view, routes typed input to the typed property, and sends names outside the metadata to the
 * base column store or rejects them.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	#pragma warning disable 1591

	/// <summary>
	/// The class is abstract, so it cannot be created directly and is used through a derived type.
	/// Serializable and DataContract let instances go through binary and data-contract
	/// serialization. Each column property opts in with DataMemberAttribute. The cached query and
	/// the cached string view opt out, so both are rebuilt lazily after a round trip.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esLocations : EntityBase
	{
		/// <summary>
		/// Does no setup of its own. Column values are stored and read through the base class's
		/// GetSystem and SetSystem helpers, so nothing needs initialising here.
		/// </summary>
		public esLocations()
		{

		}
	
		/// <summary>
		/// Uses the access type configured on the entity's connection. Only DynamicSQL builds a
		/// query; every other value, not only a stored-procedure setting, goes to the
		/// stored-procedure loader. The bool returned is whatever the chosen loader returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid locationGuid)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(locationGuid);
			else
				return this.LoadByPrimaryKeyStoredProcedure(locationGuid);
		}

		/// <summary>
		/// Lets the caller pick the path for this one call and ignores the connection's own
		/// setting. The rule is the same as the other overload: DynamicSQL builds a query, and any
		/// other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid locationGuid)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(locationGuid);
			else
				return this.LoadByPrimaryKeyStoredProcedure(locationGuid);
		}

		/// <summary>
		/// Builds a new query filtered on the key and hands it to this class's Load. That Load
		/// stores it as the entity's current Query and wires in the connection and load callback
		/// before running it. After this path, Query returns this key-filtered query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid locationGuid)
		{
			LocationsQuery query = new LocationsQuery();
			// The == here is passed to Where, so it builds the filter condition on the
			// LocationGuid column rather than producing a bool evaluated in this method.
			query.Where(query.LocationGuid == locationGuid);
			return this.Load(query);
		}
		
		/// <summary>
		/// Sends the key as one parameter named LocationGuid to the procedure named by
		/// es.spLoadByPrimaryKey, so that name has to match the procedure's parameter. It calls
		/// base.Load rather than Load(LocationsQuery), so this path leaves the cached Query
		/// untouched.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid locationGuid)
		{
			esParameters parms = new esParameters();
			parms.Add("LocationGuid",locationGuid);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}	

		#region Properties
	
		/// <summary>
		/// The key is nullable, so an entity that has not been given a key reads as null. With
		/// EmitDefaultValue=false, a null key is left out of data-contract output. The LocationGuid
		/// notification fires only when SetSystemGuid returns true.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> LocationGuid
		{
			get
			{
				return base.GetSystemGuid("LocationGuid");
			}
			
			set
			{
				if(base.SetSystemGuid("LocationGuid", value))
					OnPropertyChanged("LocationGuid");
			}
		}
		
		/// <summary>
		/// Text columns share one pattern. A null value skips the length check and is written as
		/// null. A non-null value longer than the column's CharacterMaxLength from Meta throws
		/// before anything is stored. For example, if a column allows 50 characters, a 50-character
		/// string is stored and a 51-character one throws, leaving the old value in place.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Campus
		{
			get
			{
				return base.GetSystemString("Campus");
			}
			
			set
			{
				// Length is String.Length, the count of UTF-16 chars, not bytes. An empty string
				// passes the check and, when set here directly, is stored as an empty string
				// rather than null.
				if(value!=null && value.Length>Meta.Columns["Campus"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Campus", Meta.Columns["Campus"].CharacterMaxLength));
				}
				
				// The notification is raised only after the store, and only when SetSystemString
				// returns true, so a listener never hears about a value that failed the length
				// check.
				if(base.SetSystemString("Campus", value))
					OnPropertyChanged("Campus");
			}
		}
		
		/// <summary>
		/// Building uses the Campus pattern, but its limit comes from the Building column's own
		/// metadata entry, so each text column can have a different maximum.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Building
		{
			get
			{
				return base.GetSystemString("Building");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["Building"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Building", Meta.Columns["Building"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Building", value))
					OnPropertyChanged("Building");
			}
		}
		
		/// <summary>
		/// Floor is held as text, so values such as a letter-and-number label are kept exactly as
		/// given. No numeric parsing happens here.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Floor
		{
			get
			{
				return base.GetSystemString("Floor");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["Floor"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Floor", Meta.Columns["Floor"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Floor", value))
					OnPropertyChanged("Floor");
			}
		}
		
		/// <summary>
		/// Room and Rack are independent text columns. Nothing in this class checks that a Rack
		/// value belongs to the Room, Floor or Building set on the same entity.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Room
		{
			get
			{
				return base.GetSystemString("Room");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["Room"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Room", Meta.Columns["Room"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Room", value))
					OnPropertyChanged("Room");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Rack
		{
			get
			{
				return base.GetSystemString("Rack");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["Rack"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Rack", Meta.Columns["Rack"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Rack", value))
					OnPropertyChanged("Rack");
			}
		}
		
		/// <summary>
		/// Description follows the same check. A long free-text value is the one most likely to hit
		/// its column limit and throw ArgumentOutOfRangeException from this setter.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["Description"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns["Description"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Description", value))
					OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// DateTime columns have no length check. The value, including its DateTimeKind, is passed
		/// unchanged to SetSystemDateTime, and this class does no time-zone conversion.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Nothing in this class sets ModifiedOn when another property changes, so callers must
		/// update it themselves if they want it kept current.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// ModifiedBy and CreatedBy are plain length-checked text columns. No code in this class
		/// fills them or the CreatedOn and ModifiedOn columns automatically.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String ModifiedBy
		{
			get
			{
				return base.GetSystemString("ModifiedBy");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["ModifiedBy"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ModifiedBy", Meta.Columns["ModifiedBy"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ModifiedBy", value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["CreatedBy"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CreatedBy", Meta.Columns["CreatedBy"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CreatedBy", value))
					OnPropertyChanged("CreatedBy");
			}
		}
		
		/// <summary>
		/// The decimal keeps the coordinate exactly as given in base 10. This setter checks neither
		/// range nor scale, so a latitude of 200 is accepted at this level.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<decimal> GPSLat
		{
			get
			{
				return base.GetSystemDecimal("GPSLat");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSLat", value))
					OnPropertyChanged("GPSLat");
			}
		}
		
		/// <summary>
		/// Like GPSLat, longitude has no range check here, so a value outside -180 to 180 is stored
		/// as given.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<decimal> GPSLon
		{
			get
			{
				return base.GetSystemDecimal("GPSLon");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSLon", value))
					OnPropertyChanged("GPSLon");
			}
		}
		
		/// <summary>
		/// Elevation is independent of the latitude and longitude columns. Any one of the three can
		/// be null while the others hold values.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<decimal> GPSElevation
		{
			get
			{
				return base.GetSystemDecimal("GPSElevation");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSElevation", value))
					OnPropertyChanged("GPSElevation");
			}
		}
		
		/// <summary>
		/// GPSLocation is separate text and is not derived from GPSLat or GPSLon. Nothing here
		/// keeps the text and the numeric coordinates in agreement.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String GPSLocation
		{
			get
			{
				return base.GetSystemString("GPSLocation");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["GPSLocation"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "GPSLocation", Meta.Columns["GPSLocation"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("GPSLocation", value))
					OnPropertyChanged("GPSLocation");
			}
		}
		
		/// <summary>
		/// User1 through User12 are twelve text columns with no fixed meaning in this class. Each
		/// is length-checked against its own metadata limit.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User1"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User1", Meta.Columns["User1"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User1", value))
					OnPropertyChanged("User1");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User2"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User2", Meta.Columns["User2"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User2", value))
					OnPropertyChanged("User2");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User3"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User3", Meta.Columns["User3"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User4"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User4", Meta.Columns["User4"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User5"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User6"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User7"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User8"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User9"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User10"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User11"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User11", value))
					OnPropertyChanged("User11");
			}
		}
		
		/// <summary>
		/// User12 is the last of the text user columns. SetProperty and esStrings each list all
		/// twelve, so adding a column means adding it to both switches and the view.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["User12"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}
		
		/// <summary>
		/// UserInt1 through UserInt12 hold nullable 32-bit integers with no range check. Null
		/// clears the column.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt1
		{
			get
			{
				return base.GetSystemInt32("UserInt1");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt1", value))
					OnPropertyChanged("UserInt1");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt2
		{
			get
			{
				return base.GetSystemInt32("UserInt2");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt2", value))
					OnPropertyChanged("UserInt2");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt3
		{
			get
			{
				return base.GetSystemInt32("UserInt3");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt3", value))
					OnPropertyChanged("UserInt3");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt4
		{
			get
			{
				return base.GetSystemInt32("UserInt4");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt4", value))
					OnPropertyChanged("UserInt4");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt5
		{
			get
			{
				return base.GetSystemInt32("UserInt5");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt5", value))
					OnPropertyChanged("UserInt5");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt6
		{
			get
			{
				return base.GetSystemInt32("UserInt6");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt6", value))
					OnPropertyChanged("UserInt6");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt7
		{
			get
			{
				return base.GetSystemInt32("UserInt7");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt7", value))
					OnPropertyChanged("UserInt7");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt8
		{
			get
			{
				return base.GetSystemInt32("UserInt8");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt8", value))
					OnPropertyChanged("UserInt8");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt9
		{
			get
			{
				return base.GetSystemInt32("UserInt9");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt9", value))
					OnPropertyChanged("UserInt9");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt10
		{
			get
			{
				return base.GetSystemInt32("UserInt10");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt10", value))
					OnPropertyChanged("UserInt10");
			}
		}
				
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt11
		{
			get
			{
				return base.GetSystemInt32("UserInt11");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt11", value))
					OnPropertyChanged("UserInt11");
			}
		}
		
		/// <summary>
		/// UserInt12 closes the integer group. Its typed case in SetProperty accepts only a boxed
		/// Int32 value.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt12
		{
			get
			{
				return base.GetSystemInt32("UserInt12");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt12", value))
					OnPropertyChanged("UserInt12");
			}
		}
				
		/// <summary>
		/// UserBool1 through UserBool12 are three-state values: true, false, or null when unset.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool1
		{
			get
			{
				return base.GetSystemBoolean("UserBool1");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool1", value))
					OnPropertyChanged("UserBool1");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool2
		{
			get
			{
				return base.GetSystemBoolean("UserBool2");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool2", value))
					OnPropertyChanged("UserBool2");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool3
		{
			get
			{
				return base.GetSystemBoolean("UserBool3");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool3", value))
					OnPropertyChanged("UserBool3");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool4
		{
			get
			{
				return base.GetSystemBoolean("UserBool4");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool4", value))
					OnPropertyChanged("UserBool4");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool5
		{
			get
			{
				return base.GetSystemBoolean("UserBool5");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool5", value))
					OnPropertyChanged("UserBool5");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool6
		{
			get
			{
				return base.GetSystemBoolean("UserBool6");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool6", value))
					OnPropertyChanged("UserBool6");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool7
		{
			get
			{
				return base.GetSystemBoolean("UserBool7");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool7", value))
					OnPropertyChanged("UserBool7");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool8
		{
			get
			{
				return base.GetSystemBoolean("UserBool8");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool8", value))
					OnPropertyChanged("UserBool8");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool9
		{
			get
			{
				return base.GetSystemBoolean("UserBool9");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool9", value))
					OnPropertyChanged("UserBool9");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool10
		{
			get
			{
				return base.GetSystemBoolean("UserBool10");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool10", value))
					OnPropertyChanged("UserBool10");
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool11
		{
			get
			{
				return base.GetSystemBoolean("UserBool11");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool11", value))
					OnPropertyChanged("UserBool11");
			}
		}
		
		/// <summary>
		/// UserBool12 is the last typed column. Its string form accepts only the words true and
		/// false, as shown in the view below.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool12
		{
			get
			{
				return base.GetSystemBoolean("UserBool12");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool12", value))
					OnPropertyChanged("UserBool12");
			}
		}
		
		/// <summary>
		/// QualifiedLocation is stored like the other text columns. Nothing here builds it from
		/// Campus, Building, Floor, Room or Rack, so it changes only when set directly.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public virtual System.String QualifiedLocation
		{
			get
			{
				return base.GetSystemString("QualifiedLocation");
			}
			
			set
			{
				if(value!=null && value.Length>Meta.Columns["QualifiedLocation"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "QualifiedLocation", Meta.Columns["QualifiedLocation"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("QualifiedLocation", value))
					OnPropertyChanged("QualifiedLocation");
			}
		}
		

		#endregion

		#region String Properties
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's key order. Keys must be
		/// strings, or the foreach cast throws InvalidCastException. An unknown name throws partway
		/// through, and the entries already applied stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
			    this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Routes a value by property name and runtime type. Known names with string or null values
		/// go through the text view and are parsed. Known names with typed values go to the typed
		/// property. Other names go to the base column store if it has such a column, and otherwise
		/// throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The lookup is by property name, so a name that exists only as an extra column in the
			// base store falls through to the ContainsColumn branch below.
			if(LocationsMetadata.Meta().Columns.FindByPropertyName(name) != null)
			{
				// This if has no braces; it governs the whole first switch, and the else after it
				// pairs with it. Null is routed here with strings, so clearing any column goes
				// through the text view, whose setter turns null into a null column value. For
				// example, "42" for UserInt1 becomes 42, while "abc" makes Convert.ToInt32 throw
				// FormatException.
				if (null == value || value is System.String)
				switch (name)
				{
					// The text must be a format the Guid(string) constructor accepts; otherwise a
					// FormatException is raised and the key is unchanged.
					case "LocationGuid": this.str().LocationGuid = (string)value; break;
					case "Campus": this.str().Campus = (string)value; break;
					case "Building": this.str().Building = (string)value; break;
					case "Floor": this.str().Floor = (string)value; break;
					case "Room": this.str().Room = (string)value; break;
					case "Rack": this.str().Rack = (string)value; break;
					case "Description": this.str().Description = (string)value; break;
					// The text is parsed with Convert.ToDateTime under the current culture, so the
					// same string can give different dates on machines with different culture
					// settings.
					case "CreatedOn": this.str().CreatedOn = (string)value; break;
					case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
					case "ModifiedBy": this.str().ModifiedBy = (string)value; break;
					case "CreatedBy": this.str().CreatedBy = (string)value; break;
					case "GPSLat": this.str().GPSLat = (string)value; break;
					case "GPSLon": this.str().GPSLon = (string)value; break;
					case "GPSElevation": this.str().GPSElevation = (string)value; break;
					case "GPSLocation": this.str().GPSLocation = (string)value; break;
					case "User1": this.str().User1 = (string)value; break;
					case "User2": this.str().User2 = (string)value; break;
					case "User3": this.str().User3 = (string)value; break;
					case "User4": this.str().User4 = (string)value; break;
					case "User5": this.str().User5 = (string)value; break;
					case "User6": this.str().User6 = (string)value; break;
					case "User7": this.str().User7 = (string)value; break;
					case "User8": this.str().User8 = (string)value; break;
					case "User9": this.str().User9 = (string)value; break;
					case "User10": this.str().User10 = (string)value; break;
					case "User11": this.str().User11 = (string)value; break;
					case "User12": this.str().User12 = (string)value; break;
					case "UserInt1": this.str().UserInt1 = (string)value; break;
					case "UserInt2": this.str().UserInt2 = (string)value; break;
					case "UserInt3": this.str().UserInt3 = (string)value; break;
					case "UserInt4": this.str().UserInt4 = (string)value; break;
					case "UserInt5": this.str().UserInt5 = (string)value; break;
					case "UserInt6": this.str().UserInt6 = (string)value; break;
					case "UserInt7": this.str().UserInt7 = (string)value; break;
					case "UserInt8": this.str().UserInt8 = (string)value; break;
					case "UserInt9": this.str().UserInt9 = (string)value; break;
					case "UserInt10": this.str().UserInt10 = (string)value; break;
					case "UserInt11": this.str().UserInt11 = (string)value; break;
					case "UserInt12": this.str().UserInt12 = (string)value; break;
					case "UserBool1": this.str().UserBool1 = (string)value; break;
					case "UserBool2": this.str().UserBool2 = (string)value; break;
					case "UserBool3": this.str().UserBool3 = (string)value; break;
					case "UserBool4": this.str().UserBool4 = (string)value; break;
					case "UserBool5": this.str().UserBool5 = (string)value; break;
					case "UserBool6": this.str().UserBool6 = (string)value; break;
					case "UserBool7": this.str().UserBool7 = (string)value; break;
					case "UserBool8": this.str().UserBool8 = (string)value; break;
					case "UserBool9": this.str().UserBool9 = (string)value; break;
					case "UserBool10": this.str().UserBool10 = (string)value; break;
					case "UserBool11": this.str().UserBool11 = (string)value; break;
					case "UserBool12": this.str().UserBool12 = (string)value; break;
					case "QualifiedLocation": this.str().QualifiedLocation = (string)value; break;
				}
				else
				switch (name)
				{
					case "LocationGuid":
						if (value == null || value is System.Guid)
							this.LocationGuid = (System.Nullable<System.Guid>)value;
						// The notification here is raised whether or not the type test passed.
						// When the assignment did change the value, the typed setter has already
						// raised its own notification too.
						OnPropertyChanged("LocationGuid");
						break;
					case "CreatedOn":
						if (value == null || value is System.DateTime)
							this.CreatedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("CreatedOn");
						break;
					case "ModifiedOn":
						if (value == null || value is System.DateTime)
							this.ModifiedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("ModifiedOn");
						break;
					case "GPSLat":
						if (value == null || value is System.Decimal)
							this.GPSLat = (System.Nullable<System.Decimal>)value;
						OnPropertyChanged("GPSLat");
						break;
					case "GPSLon":
						if (value == null || value is System.Decimal)
							this.GPSLon = (System.Nullable<System.Decimal>)value;
						OnPropertyChanged("GPSLon");
						break;
					case "GPSElevation":
						if (value == null || value is System.Decimal)
							this.GPSElevation = (System.Nullable<System.Decimal>)value;
						OnPropertyChanged("GPSElevation");
						break;
					case "UserInt1":
						if (value == null || value is System.Int32)
							this.UserInt1 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt1");
						break;
					case "UserInt2":
						if (value == null || value is System.Int32)
							this.UserInt2 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt2");
						break;
					case "UserInt3":
						if (value == null || value is System.Int32)
							this.UserInt3 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt3");
						break;
					case "UserInt4":
						if (value == null || value is System.Int32)
							this.UserInt4 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt4");
						break;
					case "UserInt5":
						if (value == null || value is System.Int32)
							this.UserInt5 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt5");
						break;
					case "UserInt6":
						if (value == null || value is System.Int32)
							this.UserInt6 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt6");
						break;
					case "UserInt7":
						if (value == null || value is System.Int32)
							this.UserInt7 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt7");
						break;
					case "UserInt8":
						if (value == null || value is System.Int32)
							this.UserInt8 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt8");
						break;
					case "UserInt9":
						if (value == null || value is System.Int32)
							this.UserInt9 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt9");
						break;
					case "UserInt10":
						if (value == null || value is System.Int32)
							this.UserInt10 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt10");
						break;
					case "UserInt11":
						if (value == null || value is System.Int32)
							this.UserInt11 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt11");
						break;
					case "UserInt12":
						if (value == null || value is System.Int32)
							this.UserInt12 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt12");
						break;
					case "UserBool1":
						if (value == null || value is System.Boolean)
							this.UserBool1 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool1");
						break;
					case "UserBool2":
						if (value == null || value is System.Boolean)
							this.UserBool2 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool2");
						break;
					case "UserBool3":
						if (value == null || value is System.Boolean)
							this.UserBool3 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool3");
						break;
					case "UserBool4":
						if (value == null || value is System.Boolean)
							this.UserBool4 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool4");
						break;
					case "UserBool5":
						if (value == null || value is System.Boolean)
							this.UserBool5 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool5");
						break;
					case "UserBool6":
						if (value == null || value is System.Boolean)
							this.UserBool6 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool6");
						break;
					case "UserBool7":
						if (value == null || value is System.Boolean)
							this.UserBool7 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool7");
						break;
					case "UserBool8":
						if (value == null || value is System.Boolean)
							this.UserBool8 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool8");
						break;
					case "UserBool9":
						if (value == null || value is System.Boolean)
							this.UserBool9 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool9");
						break;
					case "UserBool10":
						if (value == null || value is System.Boolean)
							this.UserBool10 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool10");
						break;
					case "UserBool11":
						if (value == null || value is System.Boolean)
							this.UserBool11 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool11");
						break;
					case "UserBool12":
						if (value == null || value is System.Boolean)
							this.UserBool12 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool12");
						break;
					// Text columns such as Campus have no case here, so a non-string value for one
					// of them is ignored without an error.
					default:
						break;
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Writes the value raw to a column the base holds but the metadata does not list.
				// No type conversion, length check or notification from this class applies.
				base.SetColumn(name, value);
			}			
			else
			{
				// Any other name ends here. A caller of SetProperties sees a plain Exception
				// carrying the unknown name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Creates the text view on first use and then reuses it. Because the field is
		/// NonSerialized, a binary-deserialized entity starts with null and gets a new view on its
		/// next call. The view holds no data of its own, only a reference back to this entity.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Sets OnLoadDelegate so the query calls back into this entity's OnQueryLoaded when it
		/// loads. A query with no connection borrows the entity's connection; a connection already
		/// set on the query is kept.
		/// </summary>
		protected void InitQuery(LocationsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;			
		}
				
		/// <summary>
		/// Stores the query before running it, so the Query getter returns this same object.
		/// Without that assignment, the getter would build and run a new, unfiltered
		/// LocationsQuery. Any earlier cached query is replaced.
		/// </summary>
		public bool Load(LocationsQuery query)
		{
			this.query = query;
			
			this.InitQuery(query);
				
			return (this.Query.Load());
		}

		#endregion
		
				
		#region Metadata
		
		/// <summary>
		/// Supplies the metadata that the text setters read on every write to find
		/// CharacterMaxLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{
				return AldaVio.ProjectFile.DAL.LocationsMetadata.Meta();
			}	
		}

		#endregion

		#region Query Properties
		/// <summary>
		/// IgnoreDataMember keeps the cached query out of data-contract output. After such a round
		/// trip the field is null, and Query rebuilds it.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		LocationsQuery query;
		
		/// <summary>
		/// Builds and wires a default query the first time it is read. After Load, it returns the
		/// query passed to Load instead.
		/// </summary>
		public LocationsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new LocationsQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}

		#endregion
		
		/// <summary>
		/// NonSerialized keeps the view out of binary serialization, so it never travels with the
		/// entity; str() recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	
		/// <summary>
		/// A text facade over one esLocations. Getters format the typed value with Convert.ToString
		/// and give an empty string for null. Setters treat null or empty input as null and
		/// otherwise convert the text before assigning through the entity's typed property, so
		/// length checks and notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			#region Constructors
			/// <summary>
			/// Binds the view to a single entity. The private field is set only here, so a view
			/// always reads and writes the entity it was created for.
			/// </summary>
			public esStrings(esLocations entity)
			{
				this.entity = entity;
			}
			#endregion
		
			#region String Properties
			
			/// <summary>
			/// Reading gives the Guid in its default hyphenated form of 32 hex digits in 8-4-4-4-12
			/// groups. Writing parses with the Guid constructor, which throws FormatException for
			/// text it cannot read.
			/// </summary>
			public System.String LocationGuid
			{
				get
				{
					System.Nullable<System.Guid> data = entity.LocationGuid;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The null test comes first, so the Length check is never reached for a null
					// value. Both null and "" clear the key.
					if (value == null || value.Length == 0)
						entity.LocationGuid = null;
					else
						entity.LocationGuid = new System.Guid(value);
				}
			}
				
			/// <summary>
			/// For text columns both directions keep the text, except that writing "" stores null.
			/// After setting "", reading back gives "", but the entity itself holds null.
			/// </summary>
			public System.String Campus
			{
				get
				{
					System.String data = entity.Campus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Campus = null;
					else
						entity.Campus = Convert.ToString(value);
				}
			}
				
			public System.String Building
			{
				get
				{
					System.String data = entity.Building;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Building = null;
					else
						entity.Building = Convert.ToString(value);
				}
			}
				
			public System.String Floor
			{
				get
				{
					System.String data = entity.Floor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Floor = null;
					else
						entity.Floor = Convert.ToString(value);
				}
			}
				
			public System.String Room
			{
				get
				{
					System.String data = entity.Room;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Room = null;
					else
						entity.Room = Convert.ToString(value);
				}
			}
				
			public System.String Rack
			{
				get
				{
					System.String data = entity.Rack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Rack = null;
					else
						entity.Rack = Convert.ToString(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Reading formats with the current culture's general date-and-time pattern, and
			/// writing parses with the current culture. That pattern has no fractional seconds, so
			/// a time of 12:30:45.678 reads as 12:30:45, and writing that text back drops the .678.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			/// <summary>
			/// ModifiedOn uses the same culture-dependent formatting, so text read under one
			/// culture may fail to parse, or parse differently, under another.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.String data = entity.ModifiedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToString(value);
				}
			}
				
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Decimal text uses the current culture's separator in both directions. Where the
			/// separator is a period, "47.5" parses to 47.5. Scale is kept, so 47.50 reads back as
			/// "47.50".
			/// </summary>
			public System.String GPSLat
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GPSLat = null;
					else
						entity.GPSLat = Convert.ToDecimal(value);
				}
			}
				
			/// <summary>
			/// Same conversion as GPSLat. Text that is not a valid number makes Convert.ToDecimal
			/// throw FormatException, and the column keeps its old value.
			/// </summary>
			public System.String GPSLon
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLon;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GPSLon = null;
					else
						entity.GPSLon = Convert.ToDecimal(value);
				}
			}
				
			/// <summary>
			/// Elevation parses with the same rules, so a value with a unit suffix such as "120m"
			/// is rejected with FormatException.
			/// </summary>
			public System.String GPSElevation
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSElevation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GPSElevation = null;
					else
						entity.GPSElevation = Convert.ToDecimal(value);
				}
			}
				
			public System.String GPSLocation
			{
				get
				{
					System.String data = entity.GPSLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.GPSLocation = null;
					else
						entity.GPSLocation = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// For text columns, Convert.ToString returns the same text in both directions. The
			/// only real mapping in this view is between "" and null.
			/// </summary>
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
				
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
				
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
				
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
				
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User5 = null;
					else
						entity.User5 = Convert.ToString(value);
				}
			}
				
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User6 = null;
					else
						entity.User6 = Convert.ToString(value);
				}
			}
				
			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User7 = null;
					else
						entity.User7 = Convert.ToString(value);
				}
			}
				
			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User8 = null;
					else
						entity.User8 = Convert.ToString(value);
				}
			}
				
			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User9 = null;
					else
						entity.User9 = Convert.ToString(value);
				}
			}
				
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User10 = null;
					else
						entity.User10 = Convert.ToString(value);
				}
			}
				
			public System.String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User11 = null;
					else
						entity.User11 = Convert.ToString(value);
				}
			}
				
			public System.String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User12 = null;
					else
						entity.User12 = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Convert.ToInt32 accepts an optional sign and surrounding whitespace, so " 42 "
			/// becomes 42. "4.2" throws FormatException and "2147483648" throws OverflowException;
			/// in both cases the column is left as it was.
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt1 = null;
					else
						entity.UserInt1 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt2
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt2 = null;
					else
						entity.UserInt2 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt3
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt3 = null;
					else
						entity.UserInt3 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt4
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt4 = null;
					else
						entity.UserInt4 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt5
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt5;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt5 = null;
					else
						entity.UserInt5 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt6
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt6;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt6 = null;
					else
						entity.UserInt6 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt7
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt7;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt7 = null;
					else
						entity.UserInt7 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt8
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt8;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt9
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt9;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt9 = null;
					else
						entity.UserInt9 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt10
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt10;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt10 = null;
					else
						entity.UserInt10 = Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt11
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt11;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt11 = null;
					else
						entity.UserInt11 = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// UserInt12 is the last integer wrapper. Reading gives the plain digits with the
			/// current culture's negative sign.
			/// </summary>
			public System.String UserInt12
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt12;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt12 = null;
					else
						entity.UserInt12 = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Reading gives "True" or "False". Writing accepts those words in any letter case with
			/// surrounding whitespace, but "1", "0" or "yes" throw FormatException.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool1 = null;
					else
						entity.UserBool1 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool2
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool2 = null;
					else
						entity.UserBool2 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool3
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool3 = null;
					else
						entity.UserBool3 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool4
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool4 = null;
					else
						entity.UserBool4 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool5
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool5;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool6
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool6;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool6 = null;
					else
						entity.UserBool6 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool7
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool7;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool7 = null;
					else
						entity.UserBool7 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool8
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool8;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool8 = null;
					else
						entity.UserBool8 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool9
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool9;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool9 = null;
					else
						entity.UserBool9 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool10
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool10;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool10 = null;
					else
						entity.UserBool10 = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool11
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool11;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool11 = null;
					else
						entity.UserBool11 = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// UserBool12 is the last boolean wrapper. An empty string clears it to null rather
			/// than setting false.
			/// </summary>
			public System.String UserBool12
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool12;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool12 = null;
					else
						entity.UserBool12 = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Written text still goes through the entity's QualifiedLocation setter, so an
			/// over-long string throws ArgumentOutOfRangeException from there rather than from this
			/// view.
			/// </summary>
			public System.String QualifiedLocation
			{
				get
				{
					System.String data = entity.QualifiedLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.QualifiedLocation = null;
					else
						entity.QualifiedLocation = Convert.ToString(value);
				}
			}
			

			#endregion		
			
			#region Source
			
			/// <summary>
			/// The entity every property in the view reads and writes. The view keeps no copy of
			/// any value, so its results always reflect the entity's current state.
			/// </summary>
			private esLocations entity;
			#endregion		
		}
	}
}
