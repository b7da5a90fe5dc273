/*
 * Maps one row of a drawings table onto a serializable entity that keeps each column's value in
 * base-class storage and exposes it as a typed property. Typed setters check string lengths
 * against column metadata from DrawingsMetadata and write through the base Set methods. They raise
 * a change notification only when those methods return true, and setting ProjectID also drops the
 * cached ProjectInfo. The nested esStrings helper, reached through str(), reads and writes every
 * column except FileBlob as text, and SetProperty sends each name/value pair either through it or
 * through the typed setters. Loading by key either filters a DrawingsQuery on DrawingGUID or calls
 * the configured stored procedure, and each query used for loading is first wired to this entity's
 * load callback and connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract entity for a drawing row holding column accessors, key-based loading and string
	/// conversion, marked for both binary and data-contract serialization.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esDrawings : EntityBase
	{
		#region Navigation Properties
		#region esManyToOne ProjectInfo
		/// <summary>
		/// Cached parent ProjectInfo for the many-to-one link on ProjectID; the ProjectID setter
		/// nulls it so a parent fetched for an old key is not kept. The attribute is there because
		/// a visible member whose name starts with an underscore is not CLS compliant.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;
		#endregion
		#endregion	
		
		/// <summary>
		/// Does no setup; the query and the esStrings helper are both created lazily on first use.
		/// </summary>
		public esDrawings()
		{
		}
		
		#region LoadByPrimaryKey
		/// <summary>
		/// Loads the row whose DrawingGUID equals the key, picking the access path from the
		/// entity's own connection setting, and returns whatever bool the chosen loader reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid drawingGUID)
		{
			// Only DynamicSQL takes the query path; every other access type, whatever its value,
			// goes to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(drawingGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(drawingGUID);
		}
		
        /// <summary>
        /// Same dispatch as the single-argument overload, but the caller chooses the access type
        /// for this call instead of reading it from the connection, so one entity can use both
        /// paths.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid drawingGUID)
        {
            // As above, any value other than DynamicSQL selects the stored-procedure path.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(drawingGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(drawingGUID);
        }        
		
        
        /// <summary>
        /// Builds a fresh DrawingsQuery filtered on DrawingGUID and hands it to Load, which
        /// attaches it to this entity before running it.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid drawingGUID)
        {
            // A new query each time, so filters from an earlier load never combine with this key.
            DrawingsQuery query = new DrawingsQuery();
			// The == here is the query library's column operator, producing a WHERE condition for
			// the query rather than comparing values in memory.
			query.Where(query.DrawingGUID == drawingGUID);
        	// Load replaces this entity's stored query with this one, so a later read of Query
        	// returns the key filter rather than any earlier query.
        	return Load(query);
        }        
		
		/// <summary>
		/// Runs the procedure named by es.spLoadByPrimaryKey with one parameter named DrawingGUID;
		/// the parameter name must match what that procedure declares.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid drawingGUID)
		{
			// Parameters are built per call and not kept on the entity.
			esParameters parms = new esParameters();
			parms.Add("DrawingGUID", drawingGUID);
			// Uses the base-class Load overload that takes a query type, procedure name and
			// parameters; this path never touches this entity's query field.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		#endregion
				
		#region Properties
	
		
		/// <summary>
		/// Key column read and written as a nullable Guid; EmitDefaultValue=false here, as on every
		/// property below, leaves the member out of data-contract output while it holds null.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.Guid> DrawingGUID
		{
			get
			{
				// Reads the value kept in base storage under the column name DrawingGUID.
				return base.GetSystemGuid("DrawingGUID");
			}
			
			set
			{
				// The notification fires only when SetSystemGuid returns true; a false return
				// raises nothing.
				if(base.SetSystemGuid("DrawingGUID", value))
					OnPropertyChanged("DrawingGUID");
			}
		}
		
		/// <summary>
		/// Foreign-key Guid; unlike the other setters, a change here also invalidates the cached
		/// parent ProjectInfo.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.Guid> ProjectID
		{
			get
			{
				// Storage key and property name are the same here, ProjectID.
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				// The three steps inside run only when the base setter reports a change, so
				// assigning the same key leaves the cached parent in place.
				if(base.SetSystemGuid("ProjectID", value))
				{
					// The cache is cleared before the notifications so that handlers reacting to
					// them never see the ProjectInfo of the old key.
					this._UpToProjectInfoByProjectID = null;
					// Announces the navigation property as changed too, so bindings on
					// UpToProjectInfoByProjectID refresh even though only the key was assigned.
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					// The key's own notification comes last, after the navigation cache is already
					// cleared.
					OnPropertyChanged("ProjectID");
				}
			}
		}
		
		/// <summary>
		/// Text column whose length limit is read from the metadata entry DrawingName on every set,
		/// not cached here.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
			
			set
			{
				// Null skips the check; otherwise a value longer than CharacterMaxLength throws
				// before anything is stored. With a limit of 50, a 51-character name throws
				// ArgumentOutOfRangeException carrying "[DrawingName] data exceeds 50 characters"
				// and the old value stays; the text goes through the single-string constructor,
				// which records it as ParamName.
				if(value != null && value.Length > Meta.Columns["DrawingName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingName", Meta.Columns["DrawingName"].CharacterMaxLength));
					
					
				// An empty string passes the length check and is stored as empty; only the
				// esStrings path turns empty input into null.
				if(base.SetSystemString("DrawingName", value))
					OnPropertyChanged("DrawingName");
			}
		}
		
		/// <summary>
		/// Length-checked text column, same rule as DrawingName but with the limit from the
		/// DrawingShort metadata entry.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String DrawingShort
		{
			get
			{
				return base.GetSystemString("DrawingShort");
			}
			
			set
			{
				// A value exactly at the limit is accepted; only a longer one throws.
				if(value != null && value.Length > Meta.Columns["DrawingShort"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingShort", Meta.Columns["DrawingShort"].CharacterMaxLength));
					
					
				if(base.SetSystemString("DrawingShort", value))
					OnPropertyChanged("DrawingShort");
			}
		}
		
		/// <summary>
		/// Length-checked text column whose limit comes from the DrawingLong metadata entry at each
		/// set.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String DrawingLong
		{
			get
			{
				return base.GetSystemString("DrawingLong");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DrawingLong"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingLong", Meta.Columns["DrawingLong"].CharacterMaxLength));
					
					
				if(base.SetSystemString("DrawingLong", value))
					OnPropertyChanged("DrawingLong");
			}
		}
		
		/// <summary>
		/// Length-checked text column; no format is imposed on the value beyond its length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String CurrentRevision
		{
			get
			{
				return base.GetSystemString("CurrentRevision");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["CurrentRevision"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CurrentRevision", Meta.Columns["CurrentRevision"].CharacterMaxLength));
					
					
				if(base.SetSystemString("CurrentRevision", value))
					OnPropertyChanged("CurrentRevision");
			}
		}
		
		/// <summary>
		/// Length-checked text column; nothing in this class checks the value for uniqueness, only
		/// its length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String DrawingNumber
		{
			get
			{
				return base.GetSystemString("DrawingNumber");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DrawingNumber"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingNumber", Meta.Columns["DrawingNumber"].CharacterMaxLength));
					
					
				if(base.SetSystemString("DrawingNumber", value))
					OnPropertyChanged("DrawingNumber");
			}
		}
		
		/// <summary>
		/// Property Fscm is backed by the column FSCM: the length check, storage key and exception
		/// text use FSCM, while the notification uses Fscm.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String Fscm
		{
			get
			{
				// The read uses the column name FSCM, not the property name.
				return base.GetSystemString("FSCM");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["FSCM"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FSCM", Meta.Columns["FSCM"].CharacterMaxLength));
					
					
				// Notification uses the property name Fscm, which is what listeners on this
				// property receive, while storage uses FSCM.
				if(base.SetSystemString("FSCM", value))
					OnPropertyChanged("Fscm");
			}
		}
		
		/// <summary>
		/// Length-checked text column with its limit taken from the SheetPrefix metadata entry.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String SheetPrefix
		{
			get
			{
				return base.GetSystemString("SheetPrefix");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SheetPrefix"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SheetPrefix", Meta.Columns["SheetPrefix"].CharacterMaxLength));
					
					
				if(base.SetSystemString("SheetPrefix", value))
					OnPropertyChanged("SheetPrefix");
			}
		}
		
		/// <summary>
		/// Length-checked text; a path longer than the column limit throws here rather than being
		/// cut short.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String DrawingPath
		{
			get
			{
				return base.GetSystemString("DrawingPath");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DrawingPath"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DrawingPath", Meta.Columns["DrawingPath"].CharacterMaxLength));
					
					
				if(base.SetSystemString("DrawingPath", value))
					OnPropertyChanged("DrawingPath");
			}
		}
		
		/// <summary>
		/// Nullable flag, so three states are stored: true, false and null; no length check applies
		/// to non-text columns.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.Boolean> Locked
		{
			get
			{
				return base.GetSystemBoolean("Locked");
			}
			
			set
			{
				// SetSystemBoolean returning true is the only trigger for the notification.
				if(base.SetSystemBoolean("Locked", value))
					OnPropertyChanged("Locked");
			}
		}
		
		/// <summary>
		/// Length-checked text column; nothing in this class ties it to Locked, so each is set on
		/// its own.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String LockedBy
		{
			get
			{
				return base.GetSystemString("LockedBy");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["LockedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "LockedBy", Meta.Columns["LockedBy"].CharacterMaxLength));
					
					
				if(base.SetSystemString("LockedBy", value))
					OnPropertyChanged("LockedBy");
			}
		}
		
		/// <summary>
		/// First of the free-text columns User1 through User12, each of which gets a metadata
		/// length check on set.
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
				// Same length rule as the other checked text columns, using the User1 metadata
				// entry.
				if(value != null && value.Length > Meta.Columns["User1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User1", Meta.Columns["User1"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User1", value))
					OnPropertyChanged("User1");
			}
		}
		
		/// <summary>
		/// Free-text column with a metadata length check, same rule as User1.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User2", Meta.Columns["User2"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User2", value))
					OnPropertyChanged("User2");
			}
		}
		
		/// <summary>
		/// Free-text column with a metadata length check from the User3 entry.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User3"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User3", Meta.Columns["User3"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
			}
		}
		
		/// <summary>
		/// Free-text column with a metadata length check from the User4 entry.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User4"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User4", Meta.Columns["User4"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
			}
		}
		
		/// <summary>
		/// Nullable flag written with SetSystemBoolean; this class does not link it to CheckedOutBy
		/// or ExpectedReturnDate.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.Boolean> CheckedOut
		{
			get
			{
				return base.GetSystemBoolean("CheckedOut");
			}
			
			set
			{
				if(base.SetSystemBoolean("CheckedOut", value))
					OnPropertyChanged("CheckedOut");
			}
		}
		
		/// <summary>
		/// Length-checked text column using the CheckedOutBy metadata limit.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String CheckedOutBy
		{
			get
			{
				return base.GetSystemString("CheckedOutBy");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["CheckedOutBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CheckedOutBy", Meta.Columns["CheckedOutBy"].CharacterMaxLength));
					
					
				if(base.SetSystemString("CheckedOutBy", value))
					OnPropertyChanged("CheckedOutBy");
			}
		}
		
		/// <summary>
		/// Nullable DateTime stored as given; no time-zone conversion or rounding happens in this
		/// class.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.DateTime> ExpectedReturnDate
		{
			get
			{
				return base.GetSystemDateTime("ExpectedReturnDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("ExpectedReturnDate", value))
					OnPropertyChanged("ExpectedReturnDate");
			}
		}
		
		/// <summary>
		/// Nullable flag; nothing in this class filters or skips rows based on it.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.Boolean> ExcludeFromProject
		{
			get
			{
				return base.GetSystemBoolean("ExcludeFromProject");
			}
			
			set
			{
				if(base.SetSystemBoolean("ExcludeFromProject", value))
					OnPropertyChanged("ExcludeFromProject");
			}
		}
		
		/// <summary>
		/// Free text with a length limit; this class enforces no set of allowed values.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Status"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Status", Meta.Columns["Status"].CharacterMaxLength));
					
					
				if(base.SetSystemString("Status", value))
					OnPropertyChanged("Status");
			}
		}
		
		/// <summary>
		/// Length-checked text column using the CurrentOwner metadata limit.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String CurrentOwner
		{
			get
			{
				return base.GetSystemString("CurrentOwner");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["CurrentOwner"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CurrentOwner", Meta.Columns["CurrentOwner"].CharacterMaxLength));
					
					
				if(base.SetSystemString("CurrentOwner", value))
					OnPropertyChanged("CurrentOwner");
			}
		}
		
		/// <summary>
		/// One of four timestamp columns (CreatedDate, ModifiedDate, CreatedOn, ModifiedOn); none
		/// is filled automatically by this class, so callers set them.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.DateTime> CreatedDate
		{
			get
			{
				return base.GetSystemDateTime("CreatedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedDate", value))
					OnPropertyChanged("CreatedDate");
			}
		}
		
		/// <summary>
		/// Nullable DateTime stored as given, with no automatic update on save in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.DateTime> ModifiedDate
		{
			get
			{
				return base.GetSystemDateTime("ModifiedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedDate", value))
					OnPropertyChanged("ModifiedDate");
			}
		}
		
		/// <summary>
		/// Nullable DateTime, written only when a caller assigns it.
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
		/// Nullable DateTime, written only when a caller assigns it.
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
		/// Second nullable Guid column besides the key; unlike ProjectID, changing it clears no
		/// cached navigation object.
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
		/// Free-text column with a metadata length check, continuing the checked User range.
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
				if(value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User6 metadata length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User7 metadata length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User8 metadata length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User9 metadata length.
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
				if(value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User10 metadata length.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		/// <summary>
		/// Free-text column checked against the User11 metadata length.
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
				if(value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User11", value))
					OnPropertyChanged("User11");
			}
		}
		
		/// <summary>
		/// Last of the length-checked User columns; User13 onward skip the check.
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
				if(value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
					
					
				if(base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}
		
		/// <summary>
		/// First of twelve nullable integer columns, UserInt1 through UserInt12, with no range
		/// check beyond what Int32 itself holds.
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
				// Notification fires only when SetSystemInt32 reports true.
				if(base.SetSystemInt32("UserInt1", value))
					OnPropertyChanged("UserInt1");
			}
		}
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		/// Nullable integer column, same handling as UserInt1.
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable integer column, same handling as UserInt1.
		/// </summary>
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
		/// Last nullable integer column of the UserInt range.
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
		/// First of twelve nullable flag columns, UserBool1 through UserBool12, where null is kept
		/// apart from false.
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		/// Nullable flag column, same handling as UserBool1.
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		
		/// <summary>
		/// Nullable flag column, same handling as UserBool1.
		/// </summary>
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
		/// Last nullable flag column of the UserBool range.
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
		/// Binary content column exposed as a byte array; it has no esStrings counterpart, so it
		/// can be set only here or through the typed branch of SetProperty, and this class makes no
		/// size check.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Byte[] FileBlob
		{
			get
			{
				return base.GetSystemByteArray("FileBlob");
			}
			
			set
			{
				// Whether a new array with the same bytes counts as a change is decided by
				// SetSystemByteArray; only its true result raises the notification.
				if(base.SetSystemByteArray("FileBlob", value))
					OnPropertyChanged("FileBlob");
			}
		}
		
		/// <summary>
		/// Property Md5 is backed by the column MD5; the check and storage use MD5, the
		/// notification uses Md5. Nothing in this class computes it or compares it with FileBlob.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String Md5
		{
			get
			{
				return base.GetSystemString("MD5");
			}
			
			set
			{
				// Length check uses the MD5 metadata entry, the same column name used for storage.
				if(value != null && value.Length > Meta.Columns["MD5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "MD5", Meta.Columns["MD5"].CharacterMaxLength));
					
					
				if(base.SetSystemString("MD5", value))
					OnPropertyChanged("Md5");
			}
		}
		
		/// <summary>
		/// Nullable DateTime stored as given; this class does not derive it from any file.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.DateTime> FileTimeStamp
		{
			get
			{
				return base.GetSystemDateTime("FileTimeStamp");
			}
			
			set
			{
				if(base.SetSystemDateTime("FileTimeStamp", value))
					OnPropertyChanged("FileTimeStamp");
			}
		}
		
		/// <summary>
		/// OldPath, OldFileName, OldHash and User13 through User50 write straight to storage
		/// without consulting column metadata for a length in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String OldPath
		{
			get
			{
				return base.GetSystemString("OldPath");
			}
			
			set
			{
				if(base.SetSystemString("OldPath", value))
					OnPropertyChanged("OldPath");
			}
		}
		
		/// <summary>
		/// Text column written without a metadata length check, like OldPath.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String OldFileName
		{
			get
			{
				return base.GetSystemString("OldFileName");
			}
			
			set
			{
				if(base.SetSystemString("OldFileName", value))
					OnPropertyChanged("OldFileName");
			}
		}
		
		/// <summary>
		/// Text column written without a metadata length check; nothing here relates it to Md5.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String OldHash
		{
			get
			{
				return base.GetSystemString("OldHash");
			}
			
			set
			{
				if(base.SetSystemString("OldHash", value))
					OnPropertyChanged("OldHash");
			}
		}
		
		/// <summary>
		/// Nullable DateTime stored as given.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.Nullable<System.DateTime> OldTimeStamp
		{
			get
			{
				return base.GetSystemDateTime("OldTimeStamp");
			}
			
			set
			{
				if(base.SetSystemDateTime("OldTimeStamp", value))
					OnPropertyChanged("OldTimeStamp");
			}
		}
		
		/// <summary>
		/// First of the free-text columns User13 through User50, which are stored without a
		/// metadata length check in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User13
		{
			get
			{
				return base.GetSystemString("User13");
			}
			
			set
			{
				if(base.SetSystemString("User13", value))
					OnPropertyChanged("User13");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User14
		{
			get
			{
				return base.GetSystemString("User14");
			}
			
			set
			{
				if(base.SetSystemString("User14", value))
					OnPropertyChanged("User14");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User15
		{
			get
			{
				return base.GetSystemString("User15");
			}
			
			set
			{
				if(base.SetSystemString("User15", value))
					OnPropertyChanged("User15");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User16
		{
			get
			{
				return base.GetSystemString("User16");
			}
			
			set
			{
				if(base.SetSystemString("User16", value))
					OnPropertyChanged("User16");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User17
		{
			get
			{
				return base.GetSystemString("User17");
			}
			
			set
			{
				if(base.SetSystemString("User17", value))
					OnPropertyChanged("User17");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User18
		{
			get
			{
				return base.GetSystemString("User18");
			}
			
			set
			{
				if(base.SetSystemString("User18", value))
					OnPropertyChanged("User18");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User19
		{
			get
			{
				return base.GetSystemString("User19");
			}
			
			set
			{
				if(base.SetSystemString("User19", value))
					OnPropertyChanged("User19");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User20
		{
			get
			{
				return base.GetSystemString("User20");
			}
			
			set
			{
				if(base.SetSystemString("User20", value))
					OnPropertyChanged("User20");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User21
		{
			get
			{
				return base.GetSystemString("User21");
			}
			
			set
			{
				if(base.SetSystemString("User21", value))
					OnPropertyChanged("User21");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User22
		{
			get
			{
				return base.GetSystemString("User22");
			}
			
			set
			{
				if(base.SetSystemString("User22", value))
					OnPropertyChanged("User22");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User23
		{
			get
			{
				return base.GetSystemString("User23");
			}
			
			set
			{
				if(base.SetSystemString("User23", value))
					OnPropertyChanged("User23");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User24
		{
			get
			{
				return base.GetSystemString("User24");
			}
			
			set
			{
				if(base.SetSystemString("User24", value))
					OnPropertyChanged("User24");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User25
		{
			get
			{
				return base.GetSystemString("User25");
			}
			
			set
			{
				if(base.SetSystemString("User25", value))
					OnPropertyChanged("User25");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User26
		{
			get
			{
				return base.GetSystemString("User26");
			}
			
			set
			{
				if(base.SetSystemString("User26", value))
					OnPropertyChanged("User26");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User27
		{
			get
			{
				return base.GetSystemString("User27");
			}
			
			set
			{
				if(base.SetSystemString("User27", value))
					OnPropertyChanged("User27");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User28
		{
			get
			{
				return base.GetSystemString("User28");
			}
			
			set
			{
				if(base.SetSystemString("User28", value))
					OnPropertyChanged("User28");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User29
		{
			get
			{
				return base.GetSystemString("User29");
			}
			
			set
			{
				if(base.SetSystemString("User29", value))
					OnPropertyChanged("User29");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User30
		{
			get
			{
				return base.GetSystemString("User30");
			}
			
			set
			{
				if(base.SetSystemString("User30", value))
					OnPropertyChanged("User30");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User31
		{
			get
			{
				return base.GetSystemString("User31");
			}
			
			set
			{
				if(base.SetSystemString("User31", value))
					OnPropertyChanged("User31");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User32
		{
			get
			{
				return base.GetSystemString("User32");
			}
			
			set
			{
				if(base.SetSystemString("User32", value))
					OnPropertyChanged("User32");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User33
		{
			get
			{
				return base.GetSystemString("User33");
			}
			
			set
			{
				if(base.SetSystemString("User33", value))
					OnPropertyChanged("User33");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User34
		{
			get
			{
				return base.GetSystemString("User34");
			}
			
			set
			{
				if(base.SetSystemString("User34", value))
					OnPropertyChanged("User34");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User35
		{
			get
			{
				return base.GetSystemString("User35");
			}
			
			set
			{
				if(base.SetSystemString("User35", value))
					OnPropertyChanged("User35");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User36
		{
			get
			{
				return base.GetSystemString("User36");
			}
			
			set
			{
				if(base.SetSystemString("User36", value))
					OnPropertyChanged("User36");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User37
		{
			get
			{
				return base.GetSystemString("User37");
			}
			
			set
			{
				if(base.SetSystemString("User37", value))
					OnPropertyChanged("User37");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User38
		{
			get
			{
				return base.GetSystemString("User38");
			}
			
			set
			{
				if(base.SetSystemString("User38", value))
					OnPropertyChanged("User38");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User39
		{
			get
			{
				return base.GetSystemString("User39");
			}
			
			set
			{
				if(base.SetSystemString("User39", value))
					OnPropertyChanged("User39");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User40
		{
			get
			{
				return base.GetSystemString("User40");
			}
			
			set
			{
				if(base.SetSystemString("User40", value))
					OnPropertyChanged("User40");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User41
		{
			get
			{
				return base.GetSystemString("User41");
			}
			
			set
			{
				if(base.SetSystemString("User41", value))
					OnPropertyChanged("User41");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User42
		{
			get
			{
				return base.GetSystemString("User42");
			}
			
			set
			{
				if(base.SetSystemString("User42", value))
					OnPropertyChanged("User42");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User43
		{
			get
			{
				return base.GetSystemString("User43");
			}
			
			set
			{
				if(base.SetSystemString("User43", value))
					OnPropertyChanged("User43");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User44
		{
			get
			{
				return base.GetSystemString("User44");
			}
			
			set
			{
				if(base.SetSystemString("User44", value))
					OnPropertyChanged("User44");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User45
		{
			get
			{
				return base.GetSystemString("User45");
			}
			
			set
			{
				if(base.SetSystemString("User45", value))
					OnPropertyChanged("User45");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User46
		{
			get
			{
				return base.GetSystemString("User46");
			}
			
			set
			{
				if(base.SetSystemString("User46", value))
					OnPropertyChanged("User46");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User47
		{
			get
			{
				return base.GetSystemString("User47");
			}
			
			set
			{
				if(base.SetSystemString("User47", value))
					OnPropertyChanged("User47");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User48
		{
			get
			{
				return base.GetSystemString("User48");
			}
			
			set
			{
				if(base.SetSystemString("User48", value))
					OnPropertyChanged("User48");
			}
		}
		
		/// <summary>
		/// Free-text column without a length check, same as User13.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User49
		{
			get
			{
				return base.GetSystemString("User49");
			}
			
			set
			{
				if(base.SetSystemString("User49", value))
					OnPropertyChanged("User49");
			}
		}
		
		/// <summary>
		/// Last of the unchecked free-text columns and the last typed property of the entity.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)] 
		public virtual System.String User50
		{
			get
			{
				return base.GetSystemString("User50");
			}
			
			set
			{
				if(base.SetSystemString("User50", value))
					OnPropertyChanged("User50");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Applies each dictionary key through SetProperty in enumeration order. An empty
		/// dictionary does nothing, an unknown key throws partway and leaves earlier keys already
		/// applied, and a non-string key fails the string cast of the loop variable with
		/// InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// No batching or rollback: each key is set and notified on its own before the next is
			// read.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Dynamically set the property, which may happen to be a column that 
		/// doesn't exist on this table, in that case an Exception is thrown.
		/// </summary>
		/// <param name="name">The column/property name</param>
		/// <param name="value">The value to set, must be of the appropriate Type.</param>
		public override void SetProperty(string name, object value)
		{
			// Use the Metadata, don't call set through Reflection
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values both go through esStrings, so text is parsed into the
				// column's type and null or empty clears the column; as a result a null value
				// never reaches the typed branch below.
				if (value == null || value is System.String)
				{
					// Labels are property names, matching the FindByPropertyName check; of the
					// properties declared in this class only FileBlob has no case here.
					switch (name)
					{
						// Parsing happens inside esStrings, so a malformed Guid string throws
						// FormatException from here, while an empty string clears the key.
						case "DrawingGUID": this.str().DrawingGUID = (string)value; break;							
						// Goes through the entity's ProjectID setter, so the cached parent is
						// dropped when the parsed key differs.
						case "ProjectID": this.str().ProjectID = (string)value; break;							
						// Text reaches the typed setter unchanged, so an over-long name still
						// throws the length exception.
						case "DrawingName": this.str().DrawingName = (string)value; break;							
						case "DrawingShort": this.str().DrawingShort = (string)value; break;							
						case "DrawingLong": this.str().DrawingLong = (string)value; break;							
						case "CurrentRevision": this.str().CurrentRevision = (string)value; break;							
						case "DrawingNumber": this.str().DrawingNumber = (string)value; break;							
						// The label is the property name Fscm, not the column name FSCM.
						case "Fscm": this.str().Fscm = (string)value; break;							
						case "SheetPrefix": this.str().SheetPrefix = (string)value; break;							
						case "DrawingPath": this.str().DrawingPath = (string)value; break;							
						// "true" or "False" parse regardless of case; "1" or "yes" throw
						// FormatException from Convert.ToBoolean.
						case "Locked": this.str().Locked = (string)value; break;							
						case "LockedBy": this.str().LockedBy = (string)value; break;							
						case "User1": this.str().User1 = (string)value; break;							
						case "User2": this.str().User2 = (string)value; break;							
						case "User3": this.str().User3 = (string)value; break;							
						case "User4": this.str().User4 = (string)value; break;							
						case "CheckedOut": this.str().CheckedOut = (string)value; break;							
						case "CheckedOutBy": this.str().CheckedOutBy = (string)value; break;							
						// Parsed with Convert.ToDateTime under the current culture, so "03/04" can
						// mean March or April depending on the machine's settings.
						case "ExpectedReturnDate": this.str().ExpectedReturnDate = (string)value; break;							
						case "ExcludeFromProject": this.str().ExcludeFromProject = (string)value; break;							
						case "Status": this.str().Status = (string)value; break;							
						case "CurrentOwner": this.str().CurrentOwner = (string)value; break;							
						case "CreatedDate": this.str().CreatedDate = (string)value; break;							
						case "ModifiedDate": this.str().ModifiedDate = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						// Same Guid parsing as the key; an empty string clears RepGUID.
						case "RepGUID": this.str().RepGUID = (string)value; break;							
						case "User5": this.str().User5 = (string)value; break;							
						case "User6": this.str().User6 = (string)value; break;							
						case "User7": this.str().User7 = (string)value; break;							
						case "User8": this.str().User8 = (string)value; break;							
						case "User9": this.str().User9 = (string)value; break;							
						case "User10": this.str().User10 = (string)value; break;							
						case "User11": this.str().User11 = (string)value; break;							
						case "User12": this.str().User12 = (string)value; break;							
						// "42" becomes 42; "4.2" throws FormatException and "3000000000" throws
						// OverflowException, both from Convert.ToInt32.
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
						// Same boolean parsing as Locked.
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
						// The label is the property name Md5, not the column name MD5, because
						// this switch keys on property names.
						case "Md5": this.str().Md5 = (string)value; break;							
						// Same culture-dependent date parsing as ExpectedReturnDate.
						case "FileTimeStamp": this.str().FileTimeStamp = (string)value; break;							
						case "OldPath": this.str().OldPath = (string)value; break;							
						case "OldFileName": this.str().OldFileName = (string)value; break;							
						case "OldHash": this.str().OldHash = (string)value; break;							
						case "OldTimeStamp": this.str().OldTimeStamp = (string)value; break;							
						case "User13": this.str().User13 = (string)value; break;							
						case "User14": this.str().User14 = (string)value; break;							
						case "User15": this.str().User15 = (string)value; break;							
						case "User16": this.str().User16 = (string)value; break;							
						case "User17": this.str().User17 = (string)value; break;							
						case "User18": this.str().User18 = (string)value; break;							
						case "User19": this.str().User19 = (string)value; break;							
						case "User20": this.str().User20 = (string)value; break;							
						case "User21": this.str().User21 = (string)value; break;							
						case "User22": this.str().User22 = (string)value; break;							
						case "User23": this.str().User23 = (string)value; break;							
						case "User24": this.str().User24 = (string)value; break;							
						case "User25": this.str().User25 = (string)value; break;							
						case "User26": this.str().User26 = (string)value; break;							
						case "User27": this.str().User27 = (string)value; break;							
						case "User28": this.str().User28 = (string)value; break;							
						case "User29": this.str().User29 = (string)value; break;							
						case "User30": this.str().User30 = (string)value; break;							
						case "User31": this.str().User31 = (string)value; break;							
						case "User32": this.str().User32 = (string)value; break;							
						case "User33": this.str().User33 = (string)value; break;							
						case "User34": this.str().User34 = (string)value; break;							
						case "User35": this.str().User35 = (string)value; break;							
						case "User36": this.str().User36 = (string)value; break;							
						case "User37": this.str().User37 = (string)value; break;							
						case "User38": this.str().User38 = (string)value; break;							
						case "User39": this.str().User39 = (string)value; break;							
						case "User40": this.str().User40 = (string)value; break;							
						case "User41": this.str().User41 = (string)value; break;							
						case "User42": this.str().User42 = (string)value; break;							
						case "User43": this.str().User43 = (string)value; break;							
						case "User44": this.str().User44 = (string)value; break;							
						case "User45": this.str().User45 = (string)value; break;							
						case "User46": this.str().User46 = (string)value; break;							
						case "User47": this.str().User47 = (string)value; break;							
						case "User48": this.str().User48 = (string)value; break;							
						case "User49": this.str().User49 = (string)value; break;							
						case "User50": this.str().User50 = (string)value; break;							
						// Reached for FileBlob; a null or string value for it leaves the column
						// unchanged.
						default:  break;
					}
				}
				else  switch (name)
				{
					// Typed branch: the assignment runs only when the boxed value is exactly a
					// Guid; no conversion is tried for other types.
					case "DrawingGUID": if (value == null || value is System.Guid) this.DrawingGUID = (System.Nullable<System.Guid>)value; OnPropertyChanged("DrawingGUID"); break;							
					// Goes through the ProjectID setter, so the cached parent is cleared here too
					// when the base setter reports a change.
					case "ProjectID": if (value == null || value is System.Guid) this.ProjectID = (System.Nullable<System.Guid>)value; OnPropertyChanged("ProjectID"); break;							
					// Needs a boxed Boolean; an integer 0 or 1 is not converted and the assignment
					// is skipped.
					case "Locked": if (value == null || value is System.Boolean) this.Locked = (System.Nullable<System.Boolean>)value; OnPropertyChanged("Locked"); break;							
					case "CheckedOut": if (value == null || value is System.Boolean) this.CheckedOut = (System.Nullable<System.Boolean>)value; OnPropertyChanged("CheckedOut"); break;							
					// Needs a boxed DateTime; a DateTimeOffset or a string-like value does not
					// match here.
					case "ExpectedReturnDate": if (value == null || value is System.DateTime) this.ExpectedReturnDate = (System.Nullable<System.DateTime>)value; OnPropertyChanged("ExpectedReturnDate"); break;							
					case "ExcludeFromProject": if (value == null || value is System.Boolean) this.ExcludeFromProject = (System.Nullable<System.Boolean>)value; OnPropertyChanged("ExcludeFromProject"); break;							
					case "CreatedDate": if (value == null || value is System.DateTime) this.CreatedDate = (System.Nullable<System.DateTime>)value; OnPropertyChanged("CreatedDate"); break;							
					case "ModifiedDate": if (value == null || value is System.DateTime) this.ModifiedDate = (System.Nullable<System.DateTime>)value; OnPropertyChanged("ModifiedDate"); break;							
					case "CreatedOn": if (value == null || value is System.DateTime) this.CreatedOn = (System.Nullable<System.DateTime>)value; OnPropertyChanged("CreatedOn"); break;							
					case "ModifiedOn": if (value == null || value is System.DateTime) this.ModifiedOn = (System.Nullable<System.DateTime>)value; OnPropertyChanged("ModifiedOn"); break;							
					case "RepGUID": if (value == null || value is System.Guid) this.RepGUID = (System.Nullable<System.Guid>)value; OnPropertyChanged("RepGUID"); break;							
					// The is test needs a boxed Int32 exactly; a boxed long or short of the same
					// value does not match and no assignment happens.
					case "UserInt1": if (value == null || value is System.Int32) this.UserInt1 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt1"); break;							
					case "UserInt2": if (value == null || value is System.Int32) this.UserInt2 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt2"); break;							
					case "UserInt3": if (value == null || value is System.Int32) this.UserInt3 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt3"); break;							
					case "UserInt4": if (value == null || value is System.Int32) this.UserInt4 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt4"); break;							
					case "UserInt5": if (value == null || value is System.Int32) this.UserInt5 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt5"); break;							
					case "UserInt6": if (value == null || value is System.Int32) this.UserInt6 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt6"); break;							
					case "UserInt7": if (value == null || value is System.Int32) this.UserInt7 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt7"); break;							
					case "UserInt8": if (value == null || value is System.Int32) this.UserInt8 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt8"); break;							
					case "UserInt9": if (value == null || value is System.Int32) this.UserInt9 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt9"); break;							
					case "UserInt10": if (value == null || value is System.Int32) this.UserInt10 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt10"); break;							
					case "UserInt11": if (value == null || value is System.Int32) this.UserInt11 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt11"); break;							
					case "UserInt12": if (value == null || value is System.Int32) this.UserInt12 = (System.Nullable<System.Int32>)value; OnPropertyChanged("UserInt12"); break;							
					case "UserBool1": if (value == null || value is System.Boolean) this.UserBool1 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool1"); break;							
					case "UserBool2": if (value == null || value is System.Boolean) this.UserBool2 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool2"); break;							
					case "UserBool3": if (value == null || value is System.Boolean) this.UserBool3 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool3"); break;							
					case "UserBool4": if (value == null || value is System.Boolean) this.UserBool4 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool4"); break;							
					case "UserBool5": if (value == null || value is System.Boolean) this.UserBool5 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool5"); break;							
					case "UserBool6": if (value == null || value is System.Boolean) this.UserBool6 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool6"); break;							
					case "UserBool7": if (value == null || value is System.Boolean) this.UserBool7 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool7"); break;							
					case "UserBool8": if (value == null || value is System.Boolean) this.UserBool8 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool8"); break;							
					case "UserBool9": if (value == null || value is System.Boolean) this.UserBool9 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool9"); break;							
					case "UserBool10": if (value == null || value is System.Boolean) this.UserBool10 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool10"); break;							
					case "UserBool11": if (value == null || value is System.Boolean) this.UserBool11 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool11"); break;							
					case "UserBool12": if (value == null || value is System.Boolean) this.UserBool12 = (System.Nullable<System.Boolean>)value; OnPropertyChanged("UserBool12"); break;							
					// Byte arrays can be set only on this branch, since the string branch has no
					// FileBlob case.
					case "FileBlob": if (value == null || value is System.Byte[]) this.FileBlob = (System.Byte[])value; OnPropertyChanged("FileBlob"); break;							
					case "FileTimeStamp": if (value == null || value is System.DateTime) this.FileTimeStamp = (System.Nullable<System.DateTime>)value; OnPropertyChanged("FileTimeStamp"); break;							
					case "OldTimeStamp": if (value == null || value is System.DateTime) this.OldTimeStamp = (System.Nullable<System.DateTime>)value; OnPropertyChanged("OldTimeStamp"); break;							
					// A non-string value for a text property such as DrawingName has no case here
					// and is ignored, because text columns are handled only in the string branch.
					default:  break;
				}
			}
			else if(this.ContainsColumn(name))
			{
				// The name is not a mapped property but the row carries a column of that name, so
				// the value is stored directly with SetColumn, without conversion or a change
				// notification from this class.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither a mapped property nor an extra column: fails with a plain Exception
				// whose message names the missing entry.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Returns the single esStrings helper for this entity, creating it on first call; later
		/// calls return the same instance, which reads and writes the entity's live values rather
		/// than a snapshot.
		/// </summary>
		public esDrawings.esStrings str()
		{
			// The check makes creation lazy and also rebuilds the helper after deserialization,
			// when the field comes back null.
			if (esstrings == null)
			{
				esstrings = new esDrawings.esStrings(this);
			}
			return esstrings;
		}	
		
		/// <summary>
		/// Excluded from binary serialization, so a deserialized entity starts with null here and
		/// str() builds a new helper bound to it.
		/// </summary>
		[System.NonSerialized]
		private esDrawings.esStrings esstrings = null;
		
		/// <summary>
		/// Text view over the entity: getters return String.Empty for null and otherwise
		/// Convert.ToString of the typed value, and setters turn null or empty into null and parse
		/// anything else before assigning through the entity's typed property, so length checks and
		/// notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the entity, not a copy, so every write here goes straight to
			/// its typed setters.
			/// </summary>
			public esStrings(esDrawings entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Guid key as text, in the form produced by Convert.ToString on the boxed Guid.
			/// </summary>
			public System.String DrawingGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DrawingGUID;
					// Convert.ToString on a Guid gives the hyphenated 36-character form with
					// lowercase hex digits, which the Guid string constructor in the setter
					// accepts back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Null and empty both clear the key; new Guid(string) throws FormatException
					// on text it cannot parse, such as a 35-character value.
					if(value == null || value.Length == 0)
						entity.DrawingGUID = null;
					else
						entity.DrawingGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
					
			/// <summary>
			/// Writes go through the entity's ProjectID setter, so the cached parent is dropped the
			/// same way as a typed assignment.
			/// </summary>
			public System.String ProjectID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ProjectID;
					// A null key reads as String.Empty, so an empty result cannot be told apart
					// from a missing value by text alone.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
					
			/// <summary>
			/// Empty input becomes null, so a blank text field clears the column; text past the
			/// limit still throws from the entity setter.
			/// </summary>
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					// Convert.ToString on a string returns that string, so a non-null value reads
					// back unchanged.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// A null or empty value stores null, never an empty string, on this path.
					if(value == null || value.Length == 0)
						entity.DrawingName = null;
					else
						entity.DrawingName = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String DrawingShort
			{
				get
				{
					System.String data = entity.DrawingShort;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.DrawingShort = null;
					else
						entity.DrawingShort = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String DrawingLong
			{
				get
				{
					System.String data = entity.DrawingLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.DrawingLong = null;
					else
						entity.DrawingLong = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper; an empty revision string clears the column.
			/// </summary>
			public System.String CurrentRevision
			{
				get
				{
					System.String data = entity.CurrentRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CurrentRevision = null;
					else
						entity.CurrentRevision = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper; an empty drawing number clears the column.
			/// </summary>
			public System.String DrawingNumber
			{
				get
				{
					System.String data = entity.DrawingNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.DrawingNumber = null;
					else
						entity.DrawingNumber = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over the Fscm property, which stores to column FSCM.
			/// </summary>
			public System.String Fscm
			{
				get
				{
					System.String data = entity.Fscm;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.Fscm = null;
					else
						entity.Fscm = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String SheetPrefix
			{
				get
				{
					System.String data = entity.SheetPrefix;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.SheetPrefix = null;
					else
						entity.SheetPrefix = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper; an empty path clears the column.
			/// </summary>
			public System.String DrawingPath
			{
				get
				{
					System.String data = entity.DrawingPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.DrawingPath = null;
					else
						entity.DrawingPath = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Reads "True" or "False" from Convert.ToString, which Convert.ToBoolean in the setter
			/// reads back, so values round-trip.
			/// </summary>
			public System.String Locked
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Locked;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Null or empty clears the flag to null rather than setting it to false.
					if(value == null || value.Length == 0)
						entity.Locked = null;
					else
						entity.Locked = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.LockedBy = null;
					else
						entity.LockedBy = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Boolean wrapper; same "True"/"False" round trip as Locked.
			/// </summary>
			public System.String CheckedOut
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.CheckedOut;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CheckedOut = null;
					else
						entity.CheckedOut = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String CheckedOutBy
			{
				get
				{
					System.String data = entity.CheckedOutBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CheckedOutBy = null;
					else
						entity.CheckedOutBy = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Date wrapper; both directions use the current culture, so text written under one
			/// culture may fail to parse or parse to another date under a different one.
			/// </summary>
			public System.String ExpectedReturnDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ExpectedReturnDate;
					// Convert.ToString formats with the culture's general pattern, which shows
					// seconds but not fractions, so a value with milliseconds comes back without
					// them after a round trip.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Convert.ToDateTime throws FormatException on text it cannot read as a date.
					if(value == null || value.Length == 0)
						entity.ExpectedReturnDate = null;
					else
						entity.ExpectedReturnDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper; same "True"/"False" round trip as Locked.
			/// </summary>
			public System.String ExcludeFromProject
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.ExcludeFromProject;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.ExcludeFromProject = null;
					else
						entity.ExcludeFromProject = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Text wrapper; an empty status clears the column.
			/// </summary>
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.Status = null;
					else
						entity.Status = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper with the same null and empty rules as DrawingName.
			/// </summary>
			public System.String CurrentOwner
			{
				get
				{
					System.String data = entity.CurrentOwner;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CurrentOwner = null;
					else
						entity.CurrentOwner = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String CreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CreatedDate = null;
					else
						entity.CreatedDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String ModifiedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.ModifiedDate = null;
					else
						entity.ModifiedDate = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Guid wrapper with the same parsing as DrawingGUID; no navigation cache is touched.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User5 = null;
					else
						entity.User5 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User6 = null;
					else
						entity.User6 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User7 = null;
					else
						entity.User7 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User8 = null;
					else
						entity.User8 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User10 = null;
					else
						entity.User10 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User11 = null;
					else
						entity.User11 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over a length-checked free-text column.
			/// </summary>
			public System.String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Integer wrapper: 42 reads as "42" and "42" writes back as 42.
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Convert.ToInt32 rejects "4.2" with FormatException and "3000000000" with
					// OverflowException; empty clears to null instead of 0.
					if(value == null || value.Length == 0)
						entity.UserInt1 = null;
					else
						entity.UserInt1 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt2
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt2 = null;
					else
						entity.UserInt2 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt3
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt3 = null;
					else
						entity.UserInt3 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt4
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt4 = null;
					else
						entity.UserInt4 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt5
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt5 = null;
					else
						entity.UserInt5 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt6
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt6 = null;
					else
						entity.UserInt6 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt7
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt7 = null;
					else
						entity.UserInt7 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt8
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt9
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt10
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt10 = null;
					else
						entity.UserInt10 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt11
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserInt11 = null;
					else
						entity.UserInt11 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
					
			/// <summary>
			/// Integer wrapper with the same parsing as UserInt1.
			/// </summary>
			public System.String UserInt12
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Boolean wrapper; same "True"/"False" round trip as Locked.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool1 = null;
					else
						entity.UserBool1 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool2
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool2 = null;
					else
						entity.UserBool2 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool3
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool3 = null;
					else
						entity.UserBool3 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool4
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool4 = null;
					else
						entity.UserBool4 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool5
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool6
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool6 = null;
					else
						entity.UserBool6 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool7
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool7 = null;
					else
						entity.UserBool7 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool8
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool8 = null;
					else
						entity.UserBool8 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool9
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool10
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool10 = null;
					else
						entity.UserBool10 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool11
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
			/// Boolean wrapper with the same parsing as UserBool1.
			/// </summary>
			public System.String UserBool12
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.UserBool12 = null;
					else
						entity.UserBool12 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
					
			/// <summary>
			/// Text wrapper over the Md5 property, which stores to column MD5 under a length check.
			/// </summary>
			public System.String Md5
			{
				get
				{
					System.String data = entity.Md5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.Md5 = null;
					else
						entity.Md5 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String FileTimeStamp
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.FileTimeStamp;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.FileTimeStamp = null;
					else
						entity.FileTimeStamp = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Text wrapper; the entity setter behind it makes no length check.
			/// </summary>
			public System.String OldPath
			{
				get
				{
					System.String data = entity.OldPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.OldPath = null;
					else
						entity.OldPath = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper; the entity setter behind it makes no length check.
			/// </summary>
			public System.String OldFileName
			{
				get
				{
					System.String data = entity.OldFileName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.OldFileName = null;
					else
						entity.OldFileName = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper; the entity setter behind it makes no length check.
			/// </summary>
			public System.String OldHash
			{
				get
				{
					System.String data = entity.OldHash;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.OldHash = null;
					else
						entity.OldHash = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Date wrapper with the same culture rules as ExpectedReturnDate.
			/// </summary>
			public System.String OldTimeStamp
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.OldTimeStamp;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.OldTimeStamp = null;
					else
						entity.OldTimeStamp = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column, User13 through User50 alike.
			/// </summary>
			public System.String User13
			{
				get
				{
					System.String data = entity.User13;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User13 = null;
					else
						entity.User13 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User14
			{
				get
				{
					System.String data = entity.User14;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User14 = null;
					else
						entity.User14 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User15
			{
				get
				{
					System.String data = entity.User15;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User15 = null;
					else
						entity.User15 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User16
			{
				get
				{
					System.String data = entity.User16;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User16 = null;
					else
						entity.User16 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User17
			{
				get
				{
					System.String data = entity.User17;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User17 = null;
					else
						entity.User17 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User18
			{
				get
				{
					System.String data = entity.User18;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User18 = null;
					else
						entity.User18 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User19
			{
				get
				{
					System.String data = entity.User19;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User19 = null;
					else
						entity.User19 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User20
			{
				get
				{
					System.String data = entity.User20;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User20 = null;
					else
						entity.User20 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User21
			{
				get
				{
					System.String data = entity.User21;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User21 = null;
					else
						entity.User21 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User22
			{
				get
				{
					System.String data = entity.User22;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User22 = null;
					else
						entity.User22 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User23
			{
				get
				{
					System.String data = entity.User23;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User23 = null;
					else
						entity.User23 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User24
			{
				get
				{
					System.String data = entity.User24;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User24 = null;
					else
						entity.User24 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User25
			{
				get
				{
					System.String data = entity.User25;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User25 = null;
					else
						entity.User25 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User26
			{
				get
				{
					System.String data = entity.User26;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User26 = null;
					else
						entity.User26 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User27
			{
				get
				{
					System.String data = entity.User27;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User27 = null;
					else
						entity.User27 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User28
			{
				get
				{
					System.String data = entity.User28;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User28 = null;
					else
						entity.User28 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User29
			{
				get
				{
					System.String data = entity.User29;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User29 = null;
					else
						entity.User29 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User30
			{
				get
				{
					System.String data = entity.User30;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User30 = null;
					else
						entity.User30 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User31
			{
				get
				{
					System.String data = entity.User31;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User31 = null;
					else
						entity.User31 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User32
			{
				get
				{
					System.String data = entity.User32;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User32 = null;
					else
						entity.User32 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User33
			{
				get
				{
					System.String data = entity.User33;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User33 = null;
					else
						entity.User33 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User34
			{
				get
				{
					System.String data = entity.User34;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User34 = null;
					else
						entity.User34 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User35
			{
				get
				{
					System.String data = entity.User35;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User35 = null;
					else
						entity.User35 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User36
			{
				get
				{
					System.String data = entity.User36;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User36 = null;
					else
						entity.User36 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User37
			{
				get
				{
					System.String data = entity.User37;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User37 = null;
					else
						entity.User37 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User38
			{
				get
				{
					System.String data = entity.User38;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User38 = null;
					else
						entity.User38 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User39
			{
				get
				{
					System.String data = entity.User39;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User39 = null;
					else
						entity.User39 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User40
			{
				get
				{
					System.String data = entity.User40;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User40 = null;
					else
						entity.User40 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User41
			{
				get
				{
					System.String data = entity.User41;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User41 = null;
					else
						entity.User41 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User42
			{
				get
				{
					System.String data = entity.User42;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User42 = null;
					else
						entity.User42 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User43
			{
				get
				{
					System.String data = entity.User43;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User43 = null;
					else
						entity.User43 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User44
			{
				get
				{
					System.String data = entity.User44;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User44 = null;
					else
						entity.User44 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User45
			{
				get
				{
					System.String data = entity.User45;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User45 = null;
					else
						entity.User45 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User46
			{
				get
				{
					System.String data = entity.User46;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User46 = null;
					else
						entity.User46 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User47
			{
				get
				{
					System.String data = entity.User47;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User47 = null;
					else
						entity.User47 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User48
			{
				get
				{
					System.String data = entity.User48;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User48 = null;
					else
						entity.User48 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Text wrapper over an unchecked free-text column.
			/// </summary>
			public System.String User49
			{
				get
				{
					System.String data = entity.User49;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User49 = null;
					else
						entity.User49 = System.Convert.ToString(value);
				}
			}
					
			/// <summary>
			/// Last text wrapper; like the others, empty input clears the column to null.
			/// </summary>
			public System.String User50
			{
				get
				{
					System.String data = entity.User50;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					if(value == null || value.Length == 0)
						entity.User50 = null;
					else
						entity.User50 = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity this helper reads and writes, set once in the constructor.
			/// </summary>
			private esDrawings entity;
		}
		#endregion
		
		#region IEsEntity Members
	
		/// <summary>
		/// Supplies the metadata used by the length checks and by SetProperty's property lookup,
		/// fetched from DrawingsMetadata.Meta() on each access rather than held in this entity.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get	{ return DrawingsMetadata.Meta(); }
		}	
		#endregion
		
		#region Query Logic
        /// <summary>
        /// Lazily creates a DrawingsQuery wired to this entity on first read; after Load(query) it
        /// returns the caller's query instead.
        /// </summary>
        public DrawingsQuery Query
        {
            get
            {
                // Wiring happens only when the query is created here; a query supplied to Load is
                // wired there instead.
                if (this.query == null)
                {
                    this.query = new DrawingsQuery();
                    this.InitQuery(query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// Adopts the given query as this entity's query, wires it, then runs it through the Query
        /// getter; the query must not be null, since InitQuery dereferences it.
        /// </summary>
        public bool Load(DrawingsQuery query)
        {
            // Replaces any previous query, so a later read of Query returns this one.
            this.query = query;
            this.InitQuery(this.query);
            // The field is non-null at this point, so the getter returns the adopted query instead
            // of creating a new one.
            return this.Query.Load();
        }

        /// <summary>
        /// Connects a query to this entity: loaded results are delivered through OnQueryLoaded, and
        /// a connection is supplied only when the query has none.
        /// </summary>
        protected void InitQuery(DrawingsQuery query)
        {
            // Overwrites any load callback already on the query, so a query passed to two entities
            // reports to whichever wired it last.
            query.OnLoadDelegate = this.OnQueryLoaded;

            // Keeps a connection the caller already set on the query; otherwise uses this entity's
            // connection through the IEntity interface.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
        }

		/// <summary>
		/// Excluded from data-contract serialization; after such a round trip the field is null and
		/// the Query getter builds a fresh query.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private DrawingsQuery query;
		#endregion
	}
}
