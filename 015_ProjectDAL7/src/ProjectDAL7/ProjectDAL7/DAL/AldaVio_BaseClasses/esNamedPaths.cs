/*
 * Maps one row of the NamedPaths table onto an abstract EntitySpaces entity: each typed property
 * reads and writes a named column through the EntityBase getters and setters, and raises
 * OnPropertyChanged when the setter returns true. A row is loaded by its Guid key in one of two
 * ways, chosen from the connection's or the caller's access type: a NamedPathsQuery with one
 * equality filter, or the stored procedure named by es.spLoadByPrimaryKey. SetProperty routes a
 * property name and value to the right column. Strings and null go through the nested esStrings
 * class, which parses text into the column's type; other values are type-checked and assigned
 * directly. The query field is shared by the Query property and Load. InitQuery must run on any
 * query before it loads, so that results come back to this entity and the query has a connection.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
/// <summary>
/// Encapsulates the 'NamedPaths' table
/// </summary>
[System.Serializable]
[System.Runtime.Serialization.DataContractAttribute]
public abstract class esNamedPaths : EntityBase
{		

	/// <summary>
	/// Cache for the string view returned by str(); it starts null and is built on first use.
	/// NonSerialized keeps it out of binary serialization, so after such a round trip it is null
	/// again and str() simply rebuilds it.
	/// </summary>
	[System.NonSerialized]
	private esNamedPaths.esStrings esstrings;

	/// <summary>
	/// Holds the query this entity loads through: either the one built lazily by the Query getter
	/// or the one last passed to Load. IgnoreDataMember keeps it out of data-contract
	/// serialization, so a deserialized entity starts without a query.
	/// </summary>
	[System.Runtime.Serialization.IgnoreDataMember]
	private NamedPathsQuery query;
	
	#region Constructors
	/// <summary>
	/// The class is abstract, so this runs only as part of constructing a concrete subclass; it
	/// sets up no state of its own.
	/// </summary>
	public esNamedPaths()
	{
	}
	#endregion

	#region Load by PK Methods
	/// <summary>
	/// Picks the load path from the access type configured on the entity's connection. DynamicSQL
	/// builds a query in code; every other access type falls to the stored-procedure branch. The
	/// bool is whatever Load returns, true when a row was found.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Guid namedPathGUID)
	{
		if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(namedPathGUID);
		else
			return LoadByPrimaryKeyStoredProcedure(namedPathGUID);
	}
	
	/// <summary>
	/// Same dispatch as the overload above, but the caller's sqlAccessType wins over the connection
	/// setting. Passing DynamicSQL forces a generated query even when the connection is set up for
	/// stored procedures.
	/// </summary>
	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid namedPathGUID)
	{
		if(sqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(namedPathGUID);
		else
			return LoadByPrimaryKeyStoredProcedure(namedPathGUID);
	}
	
	/// <summary>
	/// Generated-SQL path: the result reflects whether any row has this NamedPathGUID.
	/// </summary>
	private bool LoadByPrimaryKeyDynamic(System.Guid namedPathGUID)
	{
		// A new query is built per call rather than reusing the Query property, so filters left on
		// an earlier query cannot leak into the key lookup.
		NamedPathsQuery query = new NamedPathsQuery();
		// Single equality filter on the key column. A Guid that matches no row yields a false
		// result from Load, not an exception.
		query.Where(query.NamedPathGUID == namedPathGUID);
		// Load stores this query in the query field and wires it up, so after the call the Query
		// property returns this filtered query.
		return Load(query);
	}

	/// <summary>
	/// Stored-procedure path; the parameter name must match the procedure's parameter name exactly,
	/// or the key will not bind.
	/// </summary>
	private bool LoadByPrimaryKeyStoredProcedure(System.Guid namedPathGUID)
	{
		// Fresh parameter set for each call; nothing is shared between loads.
		esParameters parms = new esParameters();
		// The key is passed as a Guid value; no string conversion happens here.
		parms.Add("NamedPathGUID", namedPathGUID);
		// The procedure name comes from es.spLoadByPrimaryKey, so renaming the procedure means
		// changing that setting, not this code.
		return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}
	#endregion
		
	#region Properties
	
	/// <summary>
	/// EmitDefaultValue=false means a null key is omitted from data-contract output rather than
	/// written as null. The getter returns null when the column holds no value.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Guid> NamedPathGUID
	{
		get
		{
			// Reads by column name, so the string must match the metadata column exactly.
			return base.GetSystemGuid("NamedPathGUID");
		}
		
		set
		{
			// OnPropertyChanged fires only when SetSystemGuid returns true; when it returns false,
			// listeners hear nothing.
			if(base.SetSystemGuid("NamedPathGUID", value))
				OnPropertyChanged("NamedPathGUID");
		}
	}
	
	/// <summary>
	/// Text column whose maximum length is read from metadata on every set, not from a constant in
	/// this class.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String NamedPath
	{
		get
		{
			return base.GetSystemString("NamedPath");
		}
		
		set
		{
			// Null skips the check. If the column's CharacterMaxLength were 50, a 51-character
			// value throws before anything is stored, with the message "[NamedPath] data exceeds
			// 50 characters"; a 50-character value passes.
			if(value != null && value.Length > this.Meta.Columns["NamedPath"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "NamedPath", this.Meta.Columns["NamedPath"].CharacterMaxLength));
			// The length check above always runs first, so an over-long value never reaches
			// SetSystemString and no change is raised.
			if(base.SetSystemString("NamedPath", value))
				OnPropertyChanged("NamedPath");
		}
	}
	
	/// <summary>
	/// Nullable integer column; null means the column has no value.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Int32> PathLength
	{
		get
		{
			return base.GetSystemInt32("PathLength");
		}
		
		set
		{
			// Same set-then-notify pattern as the other typed columns.
			if(base.SetSystemInt32("PathLength", value))
				OnPropertyChanged("PathLength");
		}
	}
	
	/// <summary>
	/// Text column kept apart from the integer PathLength; this class never links the two, so
	/// setting one leaves the other unchanged.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String PathLengthValue
	{
		get
		{
			return base.GetSystemString("PathLengthValue");
		}
		
		set
		{
			// Same metadata-driven length limit as NamedPath, but against this column's own
			// CharacterMaxLength.
			if(value != null && value.Length > this.Meta.Columns["PathLengthValue"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "PathLengthValue", this.Meta.Columns["PathLengthValue"].CharacterMaxLength));
			if(base.SetSystemString("PathLengthValue", value))
				OnPropertyChanged("PathLengthValue");
		}
	}
	
	/// <summary>
	/// Nullable double column. Parsing from text happens in esStrings, not here, so values set
	/// directly bypass any culture handling.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Double> SlopFactor
	{
		get
		{
			return base.GetSystemDouble("SlopFactor");
		}
		
		set
		{
			if(base.SetSystemDouble("SlopFactor", value))
				OnPropertyChanged("SlopFactor");
		}
	}
	
	/// <summary>
	/// Text column checked against its metadata length on every set.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String End1EntryPosition
	{
		get
		{
			return base.GetSystemString("End1EntryPosition");
		}
		
		set
		{
			// Null skips the length check; any non-null string longer than the limit throws
			// ArgumentOutOfRangeException.
			if(value != null && value.Length > this.Meta.Columns["End1EntryPosition"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "End1EntryPosition", this.Meta.Columns["End1EntryPosition"].CharacterMaxLength));
			if(base.SetSystemString("End1EntryPosition", value))
				OnPropertyChanged("End1EntryPosition");
		}
	}
	
	/// <summary>
	/// Mirrors End1EntryPosition, with its own column and limit.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String End2EntryPosition
	{
		get
		{
			return base.GetSystemString("End2EntryPosition");
		}
		
		set
		{
			if(value != null && value.Length > this.Meta.Columns["End2EntryPosition"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "End2EntryPosition", this.Meta.Columns["End2EntryPosition"].CharacterMaxLength));
			if(base.SetSystemString("End2EntryPosition", value))
				OnPropertyChanged("End2EntryPosition");
		}
	}
	
	/// <summary>
	/// Nullable integer column with no range check; negative values are stored as given.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Int32> ServiceLoopLength
	{
		get
		{
			return base.GetSystemInt32("ServiceLoopLength");
		}
		
		set
		{
			if(base.SetSystemInt32("ServiceLoopLength", value))
				OnPropertyChanged("ServiceLoopLength");
		}
	}
	
	/// <summary>
	/// Nullable integer column; no bounds are checked here.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Int32> End1RackSpaces
	{
		get
		{
			return base.GetSystemInt32("End1RackSpaces");
		}
		
		set
		{
			if(base.SetSystemInt32("End1RackSpaces", value))
				OnPropertyChanged("End1RackSpaces");
		}
	}
	
	/// <summary>
	/// Mirrors End1RackSpaces for the second end.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Int32> End2RackSpaces
	{
		get
		{
			return base.GetSystemInt32("End2RackSpaces");
		}
		
		set
		{
			if(base.SetSystemInt32("End2RackSpaces", value))
				OnPropertyChanged("End2RackSpaces");
		}
	}
	
	/// <summary>
	/// The property name differs from the column name it maps to, so lookups by property name go
	/// through metadata.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Byte[] SSMATimeStamp
	{
		get
		{
			// Reads the column "SSMA_TimeStamp", spelled with an underscore, unlike the property.
			return base.GetSystemByteArray("SSMA_TimeStamp");
		}
		
		set
		{
			// The column is written as "SSMA_TimeStamp", but the notification uses the property
			// name "SSMATimeStamp", which is what bound listeners watch for.
			if(base.SetSystemByteArray("SSMA_TimeStamp", value))
				OnPropertyChanged("SSMATimeStamp");
		}
	}
	
	/// <summary>
	/// Nullable DateTime column; this class sets it from no clock, so callers supply the value.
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
	/// Like CreatedOn, only changes when a caller assigns it.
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
	/// Second nullable Guid column, handled like the key but not used by LoadByPrimaryKey.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.Nullable<System.Guid> RepGUID
	{
		get
		{
			return base.GetSystemGuid("RepGUID");
		}
		
		set
		{
			if(base.SetSystemGuid("RepGUID", value))
				OnPropertyChanged("RepGUID");
		}
	}
	
	/// <summary>
	/// First of twelve text columns with the same pattern: metadata length check, then set, then
	/// notify when the setter returns true.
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
			// Each column in this group has its own CharacterMaxLength, so limits can differ
			// between User1 and User12.
			if(value != null && value.Length > this.Meta.Columns["User1"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User1", this.Meta.Columns["User1"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User2"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User2", this.Meta.Columns["User2"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User3"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User3", this.Meta.Columns["User3"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User4"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User4", this.Meta.Columns["User4"].CharacterMaxLength));
			if(base.SetSystemString("User4", value))
				OnPropertyChanged("User4");
		}
	}
	
	/// <summary>
	/// Same pattern as User1, against this column's own limit.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String User5
	{
		get
		{
			return base.GetSystemString("User5");
		}
		
		set
		{
			if(value != null && value.Length > this.Meta.Columns["User5"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns["User5"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User6"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns["User6"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User7"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns["User7"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User8"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns["User8"].CharacterMaxLength));
			if(base.SetSystemString("User8", value))
				OnPropertyChanged("User8");
		}
	}
	
	/// <summary>
	/// Same pattern as User1, against this column's own limit.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String User9
	{
		get
		{
			return base.GetSystemString("User9");
		}
		
		set
		{
			if(value != null && value.Length > this.Meta.Columns["User9"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns["User9"].CharacterMaxLength));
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
			if(value != null && value.Length > this.Meta.Columns["User10"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns["User10"].CharacterMaxLength));
			if(base.SetSystemString("User10", value))
				OnPropertyChanged("User10");
		}
	}
	
	/// <summary>
	/// Same pattern as User1, against this column's own limit.
	/// </summary>
	[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
	public virtual System.String User11
	{
		get
		{
			return base.GetSystemString("User11");
		}
		
		set
		{
			if(value != null && value.Length > this.Meta.Columns["User11"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns["User11"].CharacterMaxLength));
			if(base.SetSystemString("User11", value))
				OnPropertyChanged("User11");
		}
	}
	
	/// <summary>
	/// Last of the twelve text columns; same length-check-then-set order.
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
			if(value != null && value.Length > this.Meta.Columns["User12"].CharacterMaxLength)
				throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns["User12"].CharacterMaxLength));
			if(base.SetSystemString("User12", value))
				OnPropertyChanged("User12");
		}
	}
	
	/// <summary>
	/// First of twelve nullable integer columns with no validation beyond the type.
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
	
	/// <summary>
	/// Same set-then-notify pattern as UserInt1.
	/// </summary>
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
	/// Last of the integer group; it matches UserInt1 in behavior.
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
	/// First of twelve nullable bool columns; null is distinct from false here.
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
	
	/// <summary>
	/// Same set-then-notify pattern as UserBool1.
	/// </summary>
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
	/// Last of the bool group; it matches UserBool1 in behavior.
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
	#endregion
				
	#region String Properties

	/// <summary>
	/// Applies a batch of name/value pairs through SetProperty in the dictionary's enumeration
	/// order. The foreach casts each key to string, so a non-string key throws
	/// InvalidCastException. An unknown name throws midway, leaving the pairs already applied in
	/// place.
	/// </summary>
	public override void SetProperties(IDictionary values)
	{
		foreach (string propertyName in values.Keys) 
		{
			// Each value follows SetProperty's routing: text is parsed and other values are
			// type-checked, one pair at a time.
			this.SetProperty(propertyName, values[propertyName]);
		}
	}
	
	/// <summary>
	/// Name-driven setter. A name known to the metadata is set through the typed or string
	/// properties. A name that is not a metadata property but that ContainsColumn accepts is
	/// written raw. Any other name throws.
	/// </summary>
	public override void SetProperty(string name, object value)
	{
		// FindByPropertyName matches property names, not column names, so "SSMATimeStamp" is found
		// here while "SSMA_TimeStamp" is not.
		if(this.Meta.Columns.FindByPropertyName(name) != null)
		{				
			// Null and strings share the text branch. Null reaches the string view's setters,
			// which store null for the column. For example, PathLength with "42" ends up as the
			// integer 42.
			if(value == null || value is System.String)
			{
				// Dispatches to the matching esStrings property, which parses the text into the
				// column's type.
				switch (name)
				{
					// An empty string lands here too and clears the key to null; malformed Guid
					// text throws from the Guid constructor.
					case "NamedPathGUID": this.str().NamedPathGUID = (System.String)value; break;
					case "NamedPath": this.str().NamedPath = (System.String)value; break;
					// "42" becomes 42 through Convert.ToInt32; "abc" throws FormatException, and
					// the entity is left unchanged.
					case "PathLength": this.str().PathLength = (System.String)value; break;
					case "PathLengthValue": this.str().PathLengthValue = (System.String)value; break;
					case "SlopFactor": this.str().SlopFactor = (System.String)value; break;
					case "End1EntryPosition": this.str().End1EntryPosition = (System.String)value; break;
					case "End2EntryPosition": this.str().End2EntryPosition = (System.String)value; break;
					case "ServiceLoopLength": this.str().ServiceLoopLength = (System.String)value; break;
					case "End1RackSpaces": this.str().End1RackSpaces = (System.String)value; break;
					case "End2RackSpaces": this.str().End2RackSpaces = (System.String)value; break;
					// Parsed with Convert.ToDateTime under the current culture.
					case "CreatedOn": this.str().CreatedOn = (System.String)value; break;
					case "ModifiedOn": this.str().ModifiedOn = (System.String)value; break;
					case "RepGUID": this.str().RepGUID = (System.String)value; break;
					case "User1": this.str().User1 = (System.String)value; break;
					case "User2": this.str().User2 = (System.String)value; break;
					case "User3": this.str().User3 = (System.String)value; break;
					case "User4": this.str().User4 = (System.String)value; break;
					case "User5": this.str().User5 = (System.String)value; break;
					case "User6": this.str().User6 = (System.String)value; break;
					case "User7": this.str().User7 = (System.String)value; break;
					case "User8": this.str().User8 = (System.String)value; break;
					case "User9": this.str().User9 = (System.String)value; break;
					case "User10": this.str().User10 = (System.String)value; break;
					case "User11": this.str().User11 = (System.String)value; break;
					case "User12": this.str().User12 = (System.String)value; break;
					case "UserInt1": this.str().UserInt1 = (System.String)value; break;
					case "UserInt2": this.str().UserInt2 = (System.String)value; break;
					case "UserInt3": this.str().UserInt3 = (System.String)value; break;
					case "UserInt4": this.str().UserInt4 = (System.String)value; break;
					case "UserInt5": this.str().UserInt5 = (System.String)value; break;
					case "UserInt6": this.str().UserInt6 = (System.String)value; break;
					case "UserInt7": this.str().UserInt7 = (System.String)value; break;
					case "UserInt8": this.str().UserInt8 = (System.String)value; break;
					case "UserInt9": this.str().UserInt9 = (System.String)value; break;
					case "UserInt10": this.str().UserInt10 = (System.String)value; break;
					case "UserInt11": this.str().UserInt11 = (System.String)value; break;
					case "UserInt12": this.str().UserInt12 = (System.String)value; break;
					// Parsed with Convert.ToBoolean: "true" or "False" work, while "1" or "yes"
					// throw FormatException.
					case "UserBool1": this.str().UserBool1 = (System.String)value; break;
					case "UserBool2": this.str().UserBool2 = (System.String)value; break;
					case "UserBool3": this.str().UserBool3 = (System.String)value; break;
					case "UserBool4": this.str().UserBool4 = (System.String)value; break;
					case "UserBool5": this.str().UserBool5 = (System.String)value; break;
					case "UserBool6": this.str().UserBool6 = (System.String)value; break;
					case "UserBool7": this.str().UserBool7 = (System.String)value; break;
					case "UserBool8": this.str().UserBool8 = (System.String)value; break;
					case "UserBool9": this.str().UserBool9 = (System.String)value; break;
					case "UserBool10": this.str().UserBool10 = (System.String)value; break;
					case "UserBool11": this.str().UserBool11 = (System.String)value; break;
					case "UserBool12": this.str().UserBool12 = (System.String)value; break;
					// Names known to the metadata but absent from this list end here with no
					// change.
					default:
						break;
				}
			}
			else
			{
				// Non-string values reach the typed properties directly. Each case checks the
				// runtime type before casting, so a value of another type is not assigned, for
				// example a long for PathLength. String columns have no case here, since string
				// values took the first branch.
				switch (name)
				{
					case "NamedPathGUID":
						// Only a boxed Guid passes; the cast to a nullable Guid then unboxes it
						// without conversion.
						if(value == null || value is System.Guid)
							this.NamedPathGUID = (System.Nullable<System.Guid>)value;
						// This call runs whether or not the assignment above happened. When it
						// did, the typed setter may already have raised the same notification
						// once.
						OnPropertyChanged("NamedPathGUID");
						break;
					case "PathLength":
						// A boxed Int32 is required; an Int16 or Int64 holding the same number
						// fails the is test.
						if(value == null || value is System.Int32)
							this.PathLength = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("PathLength");
						break;
					case "SlopFactor":
						// Only a boxed Double passes, so a float or decimal is not converted.
						if(value == null || value is System.Double)
							this.SlopFactor = (System.Nullable<System.Double>)value;
						OnPropertyChanged("SlopFactor");
						break;
					case "ServiceLoopLength":
						if(value == null || value is System.Int32)
							this.ServiceLoopLength = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("ServiceLoopLength");
						break;
					case "End1RackSpaces":
						if(value == null || value is System.Int32)
							this.End1RackSpaces = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("End1RackSpaces");
						break;
					case "End2RackSpaces":
						if(value == null || value is System.Int32)
							this.End2RackSpaces = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("End2RackSpaces");
						break;
					case "SSMATimeStamp":
						// A byte array is assigned as the same reference, with no copy in this
						// code.
						if(value == null || value is System.Byte[])
							this.SSMATimeStamp = (System.Byte[])value;
						OnPropertyChanged("SSMATimeStamp");
						break;
					case "CreatedOn":
						// Only DateTime passes; a DateTimeOffset value is not accepted by this
						// test.
						if(value == null || value is System.DateTime)
							this.CreatedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("CreatedOn");
						break;
					case "ModifiedOn":
						if(value == null || value is System.DateTime)
							this.ModifiedOn = (System.Nullable<System.DateTime>)value;
						OnPropertyChanged("ModifiedOn");
						break;
					case "RepGUID":
						if(value == null || value is System.Guid)
							this.RepGUID = (System.Nullable<System.Guid>)value;
						OnPropertyChanged("RepGUID");
						break;
					case "UserInt1":
						if(value == null || value is System.Int32)
							this.UserInt1 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt1");
						break;
					case "UserInt2":
						if(value == null || value is System.Int32)
							this.UserInt2 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt2");
						break;
					case "UserInt3":
						if(value == null || value is System.Int32)
							this.UserInt3 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt3");
						break;
					case "UserInt4":
						if(value == null || value is System.Int32)
							this.UserInt4 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt4");
						break;
					case "UserInt5":
						if(value == null || value is System.Int32)
							this.UserInt5 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt5");
						break;
					case "UserInt6":
						if(value == null || value is System.Int32)
							this.UserInt6 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt6");
						break;
					case "UserInt7":
						if(value == null || value is System.Int32)
							this.UserInt7 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt7");
						break;
					case "UserInt8":
						if(value == null || value is System.Int32)
							this.UserInt8 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt8");
						break;
					case "UserInt9":
						if(value == null || value is System.Int32)
							this.UserInt9 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt9");
						break;
					case "UserInt10":
						if(value == null || value is System.Int32)
							this.UserInt10 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt10");
						break;
					case "UserInt11":
						if(value == null || value is System.Int32)
							this.UserInt11 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt11");
						break;
					case "UserInt12":
						if(value == null || value is System.Int32)
							this.UserInt12 = (System.Nullable<System.Int32>)value;
						OnPropertyChanged("UserInt12");
						break;
					case "UserBool1":
						// Only a boxed Boolean passes; integers such as 0 or 1 are not treated as
						// bool.
						if(value == null || value is System.Boolean)
							this.UserBool1 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool1");
						break;
					case "UserBool2":
						if(value == null || value is System.Boolean)
							this.UserBool2 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool2");
						break;
					case "UserBool3":
						if(value == null || value is System.Boolean)
							this.UserBool3 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool3");
						break;
					case "UserBool4":
						if(value == null || value is System.Boolean)
							this.UserBool4 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool4");
						break;
					case "UserBool5":
						if(value == null || value is System.Boolean)
							this.UserBool5 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool5");
						break;
					case "UserBool6":
						if(value == null || value is System.Boolean)
							this.UserBool6 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool6");
						break;
					case "UserBool7":
						if(value == null || value is System.Boolean)
							this.UserBool7 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool7");
						break;
					case "UserBool8":
						if(value == null || value is System.Boolean)
							this.UserBool8 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool8");
						break;
					case "UserBool9":
						if(value == null || value is System.Boolean)
							this.UserBool9 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool9");
						break;
					case "UserBool10":
						if(value == null || value is System.Boolean)
							this.UserBool10 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool10");
						break;
					case "UserBool11":
						if(value == null || value is System.Boolean)
							this.UserBool11 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool11");
						break;
					case "UserBool12":
						if(value == null || value is System.Boolean)
							this.UserBool12 = (System.Nullable<System.Boolean>)value;
						OnPropertyChanged("UserBool12");
						break;
					// Names known to the metadata without a case here change nothing and raise no
					// notification.
					default:
						break;
				}
			}
		}
		else if(this.ContainsColumn(name))
		{			
			// Writes the raw value under the given name with no type check or length check from
			// this class.
			this.SetColumn(name, value);
		}
		else
		{
			// Reached when the name matches neither a metadata property nor a column; the message
			// carries the name as given.
			throw new Exception("SetProperty Error: '" + name + "' not found");
		}
	}
	
	/// <summary>
	/// Provides access to the properties as strings
	/// </summary>
	public esNamedPaths.esStrings str()
	{
		// Built once per entity and then reused, so every caller sees the same esStrings instance
		// bound to this entity.
		if(esstrings == null)
		{
			esstrings = new esNamedPaths.esStrings(this);
		}
		return esstrings;
	}
	
	/// <summary>
	/// Column metadata used by SetProperty's name lookup and by every length check in the setters;
	/// each access goes through NamedPathsMetadata.Meta().
	/// </summary>
	override protected EntitySpaces.Interfaces.IMetadata Meta
	{
		get
		{
			return NamedPathsMetadata.Meta();
		}
	}
	
	/// <summary>
	/// Gets a NamedPathsQuery for obtaining this instance as query.
	/// </summary>
	public NamedPathsQuery Query
	{
		// Lazily builds and wires a query the first time it is read. Later reads return the same
		// object, including any filters added to it, until Load replaces it.
		get
		{	
			if(query == null)
			{
				query = new NamedPathsQuery();
				// Wiring happens once, at creation; a query stored by Load was already wired
				// there.
				InitQuery(query);
			}
			return this.query;
		}
	}

	/// <summary>
	/// Loads an entity using the given query.
	/// </summary>
	/// <param name="query">NamedPathsQuery object, encapsulates a where clause.</param>
	/// <returns>Returns true if the entity could be loaded given the filters
	/// in the NamedPathsQuery object, otherwise returns false.</returns>
	public bool Load(NamedPathsQuery query)
	{
		// The field must be replaced before the getter below is used. Otherwise the getter would
		// return or build a different query and the caller's filters would be ignored.
		this.query = query;
		// Passing null fails here with NullReferenceException, since InitQuery dereferences the
		// query.
		this.InitQuery(this.query);
		// Query now returns the query just stored, so this runs the caller's query and reports
		// whether it loaded.
		return this.Query.Load();
	}
	
	/// <summary>
	/// Used internally to init the query when given a new instance.
	/// </summary>
	protected void InitQuery(NamedPathsQuery query)
	{
		// Routes the results of the query's load to this entity's OnQueryLoaded, so loaded data
		// fills this instance and not some other object.
		query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
		// A query that already has a connection keeps it; only a query without one borrows the
		// entity's connection.
		if(!query.es2.HasConnection)
			query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
	}
	
	#endregion

	#region Strings Sub-Class
	/// <summary>
	/// Encapsulates the table for string type shadow properties.
	/// </summary>
	public sealed class esStrings
	{		
		/// <summary>
		/// Back-reference to the owning entity. Every read and write here goes through that
		/// entity's typed properties, so their length checks and change notifications still apply.
		/// </summary>
		private esNamedPaths entity;
		/// <summary>
		/// Only str() creates this in the shown code, once per entity.
		/// </summary>
		public esStrings(esNamedPaths entity)
		{
			this.entity = entity;
		}
		
		/// <summary>
		/// Text view of the key: null reads as an empty string, so an empty key and a missing key
		/// look the same from here.
		/// </summary>
		public System.String NamedPathGUID
		{
			get
			{		
				System.Nullable<System.Guid> data = entity.NamedPathGUID;
				if(data == null)
					return string.Empty;
				// Formats the Guid in its default hyphenated form through Convert.ToString.
				return System.Convert.ToString(data);
			}
			set
			{
				// Both null and "" clear the key; any other text must parse as a Guid, or the Guid
				// constructor throws FormatException.
				if(value == null || value.Length == 0)
					entity.NamedPathGUID = null;
				else
					entity.NamedPathGUID = new System.Nullable<System.Guid>(new System.Guid(value));
			}
		}
		
		/// <summary>
		/// Pass-through text view: null reads as "", and writing "" stores null, so an empty string
		/// cannot be stored through this view.
		/// </summary>
		public System.String NamedPath
		{
			get
			{		
				System.String data = entity.NamedPath;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.NamedPath = null;
				else
					entity.NamedPath = System.Convert.ToString(value);
			}
		}
		
		/// <summary>
		/// Integer view: null reads as "", and the number is formatted under the current culture.
		/// </summary>
		public System.String PathLength
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.PathLength;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// "" or null clear the column. "42" parses to 42, "4.5" throws FormatException,
				// and "3000000000" throws OverflowException, since it exceeds Int32.
				if(value == null || value.Length == 0)
					entity.PathLength = null;
				else
					entity.PathLength = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String PathLengthValue
		{
			get
			{		
				System.String data = entity.PathLengthValue;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.PathLengthValue = null;
				else
					entity.PathLengthValue = System.Convert.ToString(value);
			}
		}
		
		/// <summary>
		/// Double view; both directions use the current culture, so text written on one culture may
		/// not parse on another.
		/// </summary>
		public System.String SlopFactor
		{
			get
			{		
				System.Nullable<System.Double> data = entity.SlopFactor;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// Under a culture whose decimal separator is a comma, "1,5" parses to 1.5 while
				// "1.5" may not.
				if(value == null || value.Length == 0)
					entity.SlopFactor = null;
				else
					entity.SlopFactor = new System.Nullable<System.Double>(System.Convert.ToDouble(value));
			}
		}
		
		public System.String End1EntryPosition
		{
			get
			{		
				System.String data = entity.End1EntryPosition;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.End1EntryPosition = null;
				else
					entity.End1EntryPosition = System.Convert.ToString(value);
			}
		}
		
		public System.String End2EntryPosition
		{
			get
			{		
				System.String data = entity.End2EntryPosition;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.End2EntryPosition = null;
				else
					entity.End2EntryPosition = System.Convert.ToString(value);
			}
		}
		
		/// <summary>
		/// Same integer parsing rules as PathLength: empty clears, and bad text throws.
		/// </summary>
		public System.String ServiceLoopLength
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.ServiceLoopLength;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.ServiceLoopLength = null;
				else
					entity.ServiceLoopLength = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String End1RackSpaces
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.End1RackSpaces;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.End1RackSpaces = null;
				else
					entity.End1RackSpaces = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String End2RackSpaces
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.End2RackSpaces;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.End2RackSpaces = null;
				else
					entity.End2RackSpaces = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		/// <summary>
		/// DateTime view; reading and writing both follow the current culture's date format, so a
		/// round trip is only reliable on the same culture.
		/// </summary>
		public System.String CreatedOn
		{
			get
			{		
				System.Nullable<System.DateTime> data = entity.CreatedOn;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// Empty text clears the date; text that Convert.ToDateTime cannot parse throws
				// FormatException before anything changes.
				if(value == null || value.Length == 0)
					entity.CreatedOn = null;
				else
					entity.CreatedOn = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
			}
		}
		
		public System.String ModifiedOn
		{
			get
			{		
				System.Nullable<System.DateTime> data = entity.ModifiedOn;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.ModifiedOn = null;
				else
					entity.ModifiedOn = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
			}
		}
		
		/// <summary>
		/// Same rules as NamedPathGUID: empty clears, and malformed text throws.
		/// </summary>
		public System.String RepGUID
		{
			get
			{		
				System.Nullable<System.Guid> data = entity.RepGUID;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.RepGUID = null;
				else
					entity.RepGUID = new System.Nullable<System.Guid>(new System.Guid(value));
			}
		}
		
		/// <summary>
		/// Pass-through text view; the entity's setter still enforces the column's maximum length
		/// and throws if it is exceeded.
		/// </summary>
		public System.String User1
		{
			get
			{		
				System.String data = entity.User1;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// Empty text is stored as null, not as "".
				if(value == null || value.Length == 0)
					entity.User1 = null;
				else
					entity.User1 = System.Convert.ToString(value);
			}
		}
		
		public System.String User2
		{
			get
			{		
				System.String data = entity.User2;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User2 = null;
				else
					entity.User2 = System.Convert.ToString(value);
			}
		}
		
		public System.String User3
		{
			get
			{		
				System.String data = entity.User3;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User3 = null;
				else
					entity.User3 = System.Convert.ToString(value);
			}
		}
		
		public System.String User4
		{
			get
			{		
				System.String data = entity.User4;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User4 = null;
				else
					entity.User4 = System.Convert.ToString(value);
			}
		}
		
		public System.String User5
		{
			get
			{		
				System.String data = entity.User5;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User5 = null;
				else
					entity.User5 = System.Convert.ToString(value);
			}
		}
		
		public System.String User6
		{
			get
			{		
				System.String data = entity.User6;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User6 = null;
				else
					entity.User6 = System.Convert.ToString(value);
			}
		}
		
		public System.String User7
		{
			get
			{		
				System.String data = entity.User7;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User7 = null;
				else
					entity.User7 = System.Convert.ToString(value);
			}
		}
		
		public System.String User8
		{
			get
			{		
				System.String data = entity.User8;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User8 = null;
				else
					entity.User8 = System.Convert.ToString(value);
			}
		}
		
		public System.String User9
		{
			get
			{		
				System.String data = entity.User9;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User9 = null;
				else
					entity.User9 = System.Convert.ToString(value);
			}
		}
		
		/// <summary>
		/// Same pass-through rules as User1.
		/// </summary>
		public System.String User10
		{
			get
			{		
				System.String data = entity.User10;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User10 = null;
				else
					entity.User10 = System.Convert.ToString(value);
			}
		}
		
		public System.String User11
		{
			get
			{		
				System.String data = entity.User11;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User11 = null;
				else
					entity.User11 = System.Convert.ToString(value);
			}
		}
		
		public System.String User12
		{
			get
			{		
				System.String data = entity.User12;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.User12 = null;
				else
					entity.User12 = System.Convert.ToString(value);
			}
		}
		
		/// <summary>
		/// Integer view with the same parsing rules as PathLength.
		/// </summary>
		public System.String UserInt1
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt1;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// "7" stores 7; empty or null clears the column.
				if(value == null || value.Length == 0)
					entity.UserInt1 = null;
				else
					entity.UserInt1 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt2
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt2;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt2 = null;
				else
					entity.UserInt2 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt3
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt3;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt3 = null;
				else
					entity.UserInt3 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt4
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt4;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt4 = null;
				else
					entity.UserInt4 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt5
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt5;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt5 = null;
				else
					entity.UserInt5 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt6
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt6;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt6 = null;
				else
					entity.UserInt6 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt7
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt7;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt7 = null;
				else
					entity.UserInt7 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt8
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt8;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt8 = null;
				else
					entity.UserInt8 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt9
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt9;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt9 = null;
				else
					entity.UserInt9 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		/// <summary>
		/// Same integer parsing as UserInt1.
		/// </summary>
		public System.String UserInt10
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt10;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt10 = null;
				else
					entity.UserInt10 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt11
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt11;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt11 = null;
				else
					entity.UserInt11 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		public System.String UserInt12
		{
			get
			{		
				System.Nullable<System.Int32> data = entity.UserInt12;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserInt12 = null;
				else
					entity.UserInt12 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
			}
		}
		
		/// <summary>
		/// Bool view: null reads as "", true reads as "True", and false reads as "False".
		/// </summary>
		public System.String UserBool1
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool1;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				// Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
				// whitespace allowed; "1", "0" or "yes" throw FormatException.
				if(value == null || value.Length == 0)
					entity.UserBool1 = null;
				else
					entity.UserBool1 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool2
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool2;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool2 = null;
				else
					entity.UserBool2 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool3
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool3;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool3 = null;
				else
					entity.UserBool3 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool4
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool4;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool4 = null;
				else
					entity.UserBool4 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool5
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool5;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool5 = null;
				else
					entity.UserBool5 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool6
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool6;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool6 = null;
				else
					entity.UserBool6 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool7
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool7;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool7 = null;
				else
					entity.UserBool7 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool8
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool8;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool8 = null;
				else
					entity.UserBool8 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool9
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool9;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool9 = null;
				else
					entity.UserBool9 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		/// <summary>
		/// Same bool parsing as UserBool1.
		/// </summary>
		public System.String UserBool10
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool10;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool10 = null;
				else
					entity.UserBool10 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		public System.String UserBool11
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool11;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool11 = null;
				else
					entity.UserBool11 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
		
		/// <summary>
		/// Last bool view; it matches UserBool1 in behavior.
		/// </summary>
		public System.String UserBool12
		{
			get
			{		
				System.Nullable<System.Boolean> data = entity.UserBool12;
				if(data == null)
					return string.Empty;
				return System.Convert.ToString(data);
			}
			set
			{
				if(value == null || value.Length == 0)
					entity.UserBool12 = null;
				else
					entity.UserBool12 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
			}
		}
	}
	#endregion
	
}
}
