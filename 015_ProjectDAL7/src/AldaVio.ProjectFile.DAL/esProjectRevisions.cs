/*
 * Holds one row of a project-revisions table as an EntitySpaces entity. Typed properties read and
 * write named columns through the EntityBase getters and setters. They raise change notifications
 * only when the base setter returns true. A row is loaded by its Guid key either through a dynamic
 * query or a stored procedure, chosen by access type; the dynamic route runs through a cached
 * ProjectRevisionsQuery that InitQuery wires to this entity's load callback and connection. The
 * nested esStrings view, reached through str(), reads each property as text and parses text back
 * into the typed properties, so text input meets the same setters. SetProperty routes null and
 * text through that view, typed values straight to the properties, other known columns to
 * SetColumn and unknown names to an exception.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace  AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Abstract, so instances come from a derived type. The two attributes let it pass through both
	/// the runtime's binary serialization and data-contract serialization, where only members
	/// tagged DataMember are written.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esProjectRevisions : EntityBase
	{
		/// <summary>
		/// Does no setup of its own: column storage comes from EntityBase, column metadata from the
		/// Meta override, and the esStrings view and the query are created lazily on first use.
		/// </summary>
		public esProjectRevisions()
		{

		}

		#region LoadBy Primary Key Functions
		/// <summary>
		/// Chooses the load route from the access type configured on this entity's connection:
		/// DynamicSQL builds a filtered query, and any other value goes to the stored-procedure
		/// route. The bool result of whichever Load runs is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid prjRevGUID)
		{
			// The setting is read from es.Connection on each call, so changing the connection's
			// access type between calls changes the route taken by the next load.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(prjRevGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(prjRevGUID);
		}

		/// <summary>
		/// Same dispatch, but the caller's sqlAccessType overrides the connection setting for this
		/// one call; passing DynamicSQL, for example, uses the query route even when the connection
		/// is configured for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid prjRevGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(prjRevGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(prjRevGUID);
		}

		/// <summary>
		/// Builds a fresh ProjectRevisionsQuery filtered on the key column and hands it to
		/// Load(ProjectRevisionsQuery). That method replaces the entity's cached Query with this
		/// one, so later reads of Query return this primary-key query rather than building a new
		/// empty one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid prjRevGUID)
		{
			ProjectRevisionsQuery query = new ProjectRevisionsQuery();
			// The == here is the query column's operator and builds a filter condition for the
			// WHERE clause rather than comparing values in memory; the Guid becomes the value the
			// column must equal.
			query.Where(query.PrjRevGUID == prjRevGUID);
			return Load(query);
		}

		/// <summary>
		/// Passes the key as a parameter literally named PrjRevGUID to the procedure whose name
		/// comes from es.spLoadByPrimaryKey; the literal does not follow the property if the
		/// property is renamed.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid prjRevGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("PrjRevGUID", prjRevGUID);
			// Calls the base Load overload rather than Load(ProjectRevisionsQuery), so on this
			// route the cached Query field is left as it was.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties

		/// <summary>
		/// EmitDefaultValue=false leaves this member out of data-contract output when it holds
		/// null, the default for a nullable Guid; every property below carries the same setting.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> PrjRevGUID
		{
			get
			{
				// Reads the value stored under the name from ProjectRevisionsMetadata.ColumnNames,
				// so the column name, not the property name, is the storage key.
				return base.GetSystemGuid(ProjectRevisionsMetadata.ColumnNames.PrjRevGUID);
			}
			
			// This setter issues no query and checks nothing against the database; it only changes
			// the in-memory column value through the base setter.
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true, so listeners
				// hear nothing when the base setter reports false. The same pattern guards each
				// property setter below.
				if(base.SetSystemGuid(ProjectRevisionsMetadata.ColumnNames.PrjRevGUID, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.PrjRevGUID);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> ProjectID
		{
			get
			{
				return base.GetSystemGuid(ProjectRevisionsMetadata.ColumnNames.ProjectID);
			}
			
			set
			{
				// When the foreign key changes, the cached ProjectInfo in
				// _UpToProjectInfoByProjectID is dropped, so it cannot keep pointing at the former
				// project. Listeners are told about that navigation property first and about
				// ProjectID itself second.
				if(base.SetSystemGuid(ProjectRevisionsMetadata.ColumnNames.ProjectID, value))
				{
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.ProjectID);
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String RevisionName
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.RevisionName);
			}
			
			set
			{
				// The length is checked against CharacterMaxLength from the metadata before
				// anything is stored, so an over-long value leaves the old value in place; null
				// skips the check. With a limit of 50, for example, a 50-character name is stored
				// and a 51-character one throws.
				if(value != null && value.Length > Meta.Columns["RevisionName"].CharacterMaxLength)
				{
					// Throws before SetSystemString runs, so a rejected value neither changes the
					// column nor raises a notification. The same check-then-store order is
					// repeated in each text property below.
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "RevisionName", Meta.Columns["RevisionName"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.RevisionName, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RevisionName);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String RevisionDescription
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.RevisionDescription);
			}
			
			set
			{
				// Meta.Columns is indexed by the literal column name here as well, so the limit
				// found is the one the metadata holds under "RevisionDescription".
				if(value != null && value.Length > Meta.Columns["RevisionDescription"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "RevisionDescription", Meta.Columns["RevisionDescription"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.RevisionDescription, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RevisionDescription);
			}
		}
		
		/// <summary>
		/// Held as a nullable DateTime; this setter applies no range or time-zone check of its own
		/// before handing the value to SetSystemDateTime.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> RevisionDate
		{
			get
			{
				return base.GetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.RevisionDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.RevisionDate, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RevisionDate);
			}
		}
		
		/// <summary>
		/// Nullable, so null is a third state separate from false; the esStrings view shows that
		/// state as an empty string.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> Current
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.Current);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.Current, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.Current);
			}
		}
		
		/// <summary>
		/// Only the length is checked; the text is not validated as a path or touched on disk by
		/// anything in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ArchivePath
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.ArchivePath);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["ArchivePath"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ArchivePath", Meta.Columns["ArchivePath"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.ArchivePath, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.ArchivePath);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Notes
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.Notes);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Notes"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Notes", Meta.Columns["Notes"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.Notes, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.Notes);
			}
		}
		
		/// <summary>
		/// Nothing in this class fills CreatedOn or ModifiedOn automatically; they hold only what
		/// callers assign or what a load puts there.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.CreatedOn);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(ProjectRevisionsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Unlike ProjectID, changing this Guid clears no cached related object and raises only its
		/// own notification.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(ProjectRevisionsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(ProjectRevisionsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RepGUID);
			}
		}
		
		/// <summary>
		/// The text user columns in this class run from User5 to User12. Each has the same setter
		/// as RevisionName: null skips the length check, an over-long value throws, and a
		/// notification follows only a reported change.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User5);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User5, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User5);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User6);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User6, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User6);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User7);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User7, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User7);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User8);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User8, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User8);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User9);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User9, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User9);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User10);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User10, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User10);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User11);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User11, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User11);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString(ProjectRevisionsMetadata.ColumnNames.User12);
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
				}
				if(base.SetSystemString(ProjectRevisionsMetadata.ColumnNames.User12, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.User12);
			}
		}
		
		/// <summary>
		/// The twelve UserInt properties are nullable Int32 columns with no range check in this
		/// class; the value goes to SetSystemInt32 as given.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt1
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt1);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt1);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt2
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt2);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt2);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt3
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt3);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt3);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt4
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt4);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt4);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt5
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt5);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt5);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt6
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt6);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt6);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt7
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt7);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt7);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt8
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt8);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt8);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt9
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt9);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt9);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt10
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt10);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt10);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt11
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt11);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt11);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt12
		{
			get
			{
				return base.GetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt12);
			}
			
			set
			{
				if(base.SetSystemInt32(ProjectRevisionsMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserInt12);
			}
		}
		
		/// <summary>
		/// The twelve UserBool properties are nullable booleans, so each can hold true, false or
		/// null, and null reads back as empty text through esStrings.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool1
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool1);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool1);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool2
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool2);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool2);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool3
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool3);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool3);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool4
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool4);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool4);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool5
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool5);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool5);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool6
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool6);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool6);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool7
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool7);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool7);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool8
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool8);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool8);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool9
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool9);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool9);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool10
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool10);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool10);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool11
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool11);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool11);
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool12
		{
			get
			{
				return base.GetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool12);
			}
			
			set
			{
				if(base.SetSystemBoolean(ProjectRevisionsMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.UserBool12);
			}
		}
		#endregion

		/// <summary>
		/// Cache for the esStrings view built by str(). NonSerialized keeps it out of binary
		/// serialization, so after deserialization it is null and str() builds a new view on its
		/// first call.
		/// </summary>
		[System.NonSerialized]
		private esProjectRevisions.esStrings esstrings;
		
		/// <summary>
		/// Caches the ProjectInfo reached through ProjectID, and the ProjectID setter nulls it
		/// whenever the key changes. Being protected internal, it can be filled or read by derived
		/// types and by code in the same assembly.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;
		
		/// <summary>
		/// Applies each key of the dictionary through SetProperty in the dictionary's enumeration
		/// order. An unknown name throws partway through and leaves the earlier keys already
		/// applied. A key that is not a string fails the foreach cast, and an empty dictionary
		/// changes nothing.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}	
		
		/// <summary>
		/// Routes by name in three tiers. A name the metadata maps to a property is handled by the
		/// switches below. A name only found as a column goes to SetColumn, and any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text route through esStrings, so the string "42" for
				// UserInt1 is parsed with Convert.ToInt32 and "" becomes null. Because null always
				// lands in this branch, the null tests in the typed switch below never see null.
				if (value == null || value is System.String)
				{
					// Every mapped property has a case here, so text for any column passes through
					// its esStrings parser and then its typed setter, including the length check
					// on text columns.
					switch (name)
					{
						case "PrjRevGUID" : this.str().PrjRevGUID = (System.String)value; break;
						case "ProjectID" : this.str().ProjectID = (System.String)value; break;
						case "RevisionName" : this.str().RevisionName = (System.String)value; break;
						case "RevisionDescription" : this.str().RevisionDescription = (System.String)value; break;
						case "RevisionDate" : this.str().RevisionDate = (System.String)value; break;
						case "Current" : this.str().Current = (System.String)value; break;
						case "ArchivePath" : this.str().ArchivePath = (System.String)value; break;
						case "Notes" : this.str().Notes = (System.String)value; break;
						case "CreatedOn" : this.str().CreatedOn = (System.String)value; break;
						case "ModifiedOn" : this.str().ModifiedOn = (System.String)value; break;
						case "RepGUID" : this.str().RepGUID = (System.String)value; break;
						case "User5" : this.str().User5 = (System.String)value; break;
						case "User6" : this.str().User6 = (System.String)value; break;
						case "User7" : this.str().User7 = (System.String)value; break;
						case "User8" : this.str().User8 = (System.String)value; break;
						case "User9" : this.str().User9 = (System.String)value; break;
						case "User10" : this.str().User10 = (System.String)value; break;
						case "User11" : this.str().User11 = (System.String)value; break;
						case "User12" : this.str().User12 = (System.String)value; break;
						case "UserInt1" : this.str().UserInt1 = (System.String)value; break;
						case "UserInt2" : this.str().UserInt2 = (System.String)value; break;
						case "UserInt3" : this.str().UserInt3 = (System.String)value; break;
						case "UserInt4" : this.str().UserInt4 = (System.String)value; break;
						case "UserInt5" : this.str().UserInt5 = (System.String)value; break;
						case "UserInt6" : this.str().UserInt6 = (System.String)value; break;
						case "UserInt7" : this.str().UserInt7 = (System.String)value; break;
						case "UserInt8" : this.str().UserInt8 = (System.String)value; break;
						case "UserInt9" : this.str().UserInt9 = (System.String)value; break;
						case "UserInt10" : this.str().UserInt10 = (System.String)value; break;
						case "UserInt11" : this.str().UserInt11 = (System.String)value; break;
						case "UserInt12" : this.str().UserInt12 = (System.String)value; break;
						case "UserBool1" : this.str().UserBool1 = (System.String)value; break;
						case "UserBool2" : this.str().UserBool2 = (System.String)value; break;
						case "UserBool3" : this.str().UserBool3 = (System.String)value; break;
						case "UserBool4" : this.str().UserBool4 = (System.String)value; break;
						case "UserBool5" : this.str().UserBool5 = (System.String)value; break;
						case "UserBool6" : this.str().UserBool6 = (System.String)value; break;
						case "UserBool7" : this.str().UserBool7 = (System.String)value; break;
						case "UserBool8" : this.str().UserBool8 = (System.String)value; break;
						case "UserBool9" : this.str().UserBool9 = (System.String)value; break;
						case "UserBool10" : this.str().UserBool10 = (System.String)value; break;
						case "UserBool11" : this.str().UserBool11 = (System.String)value; break;
						case "UserBool12" : this.str().UserBool12 = (System.String)value; break;
					}
				}
				else
				{
					// Non-string values go straight to the typed properties, but only the Guid,
					// DateTime, Int32 and Boolean columns have cases. The text columns
					// (RevisionName, Notes, User5 and the rest) fall to default, so an int 7 given
					// for Notes is dropped without an error.
					switch (name)
					{
						 
						case "PrjRevGUID" : 
							// A value that is not a boxed Guid, such as a byte array, fails this
							// test and skips the assignment, yet the notification on the following
							// line still fires.
							if (value == null || value is System.Guid)
								this.PrjRevGUID = (System.Nullable<System.Guid>)value;
							// Raised whether or not the assignment ran, and on top of the one the
							// property setter raises itself on a change, so a single call can
							// notify listeners twice.
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.PrjRevGUID); 
							break; 
						 
						case "ProjectID" : 
							if (value == null || value is System.Guid)
								this.ProjectID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.ProjectID); 
							break; 
						 
						case "RevisionDate" : 
							// Needs an actual boxed DateTime. Date text never reaches this case,
							// because strings took the esStrings branch earlier.
							if (value == null || value is System.DateTime)
								this.RevisionDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RevisionDate); 
							break; 
						 
						case "Current" : 
							if (value == null || value is System.Boolean)
								this.Current = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.Current); 
							break; 
						 
						case "CreatedOn" : 
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.CreatedOn); 
							break; 
						 
						case "ModifiedOn" : 
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.ModifiedOn); 
							break; 
						 
						case "RepGUID" : 
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged(ProjectRevisionsMetadata.PropertyNames.RepGUID); 
							break; 
							
						// From here on the notification name is a literal string, not a
						// PropertyNames entry. The is Int32 test is exact: a boxed long 5 or short
						// 5 fails it and leaves UserInt1 unchanged, with no widening or narrowing
						// conversion tried.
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
							
						// Only a boxed bool is assigned; an int 1 or 0 is not a Boolean here and
						// is dropped, while the notification is still raised.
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
							
						// Reached by the text properties when they are given a non-string value.
						// Because the metadata maps them, the else-if column route below is not
						// tried for them either, and nothing changes.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that the metadata does not map to a property but that exists as a column
				// is set by raw column name. This class applies no type conversion, length check
				// or notification of its own on this route.
				this.SetColumn(name, value);
			}
			else
			{
				// Any remaining name is an error. SetProperties also reaches this throw when a
				// dictionary key is unknown.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Lazily creates one esStrings view per entity and reuses it afterwards. The view holds a
		/// reference back to this entity, so reads and writes through it always work on the
		/// entity's current values rather than on a snapshot.
		/// </summary>
		public esProjectRevisions.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esProjectRevisions.esStrings(this);
			}
			return esstrings;
		}	

		#region esStrings
		/// <summary>
		/// Text view over the entity. Each property reads the typed value and formats it with
		/// Convert.ToString, and writes by parsing text into the typed entity property, so the
		/// entity's own setters still run, with their length checks, notifications and ProjectID's
		/// cache reset. Null and empty text both map to a null column, and a null column reads back
		/// as empty text.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esProjectRevisions entity)
			{
				this.entity = entity;
			}
			
	
			public System.String PrjRevGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.PrjRevGUID;
					// The null test comes first, so Empty stands only for a missing value. A
					// present Guid is formatted by its own ToString, giving the hyphenated
					// 32-digit form, which the setter's Guid constructor accepts again.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The Guid constructor throws FormatException for text it cannot read as a
					// Guid. Because the exception comes before the assignment, the key keeps its
					// previous value.
					entity.PrjRevGUID = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
			
	
			public System.String ProjectID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.ProjectID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Assigning through the entity property means a key given as text also clears
					// the cached ProjectInfo when it changes.
					entity.ProjectID = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
			
	
			public System.String RevisionName
			{
				get
				{
					System.String data = entity.RevisionName;
					// For text columns Convert.ToString on a string gives the same string back, so
					// the getter's only effect is turning null into empty.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so this view cannot put an empty string into
					// the column. A value longer than the column limit still throws from the
					// entity setter.
					entity.RevisionName = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String RevisionDescription
			{
				get
				{
					System.String data = entity.RevisionDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.RevisionDescription = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String RevisionDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RevisionDate;
					// Formatted by Convert.ToString under the current culture, so the same stored
					// date can read differently on machines with different regional settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime under the current culture. Text produced by
					// the getter parses back on the same culture, but text whose day and month are
					// both below 13 is read in that culture's order and can yield a different date
					// elsewhere.
					entity.RevisionDate = (value == null || value == string.Empty) ? 
						(System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String Current
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Current;
					// A stored bool reads back as "True" or "False", the way Boolean formats
					// itself, and both parse again in the setter below.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean on text accepts only true or false in any letter case;
					// numeric text such as "1" or words such as "yes" throw FormatException and
					// leave Current unchanged.
					entity.Current = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String ArchivePath
			{
				get
				{
					System.String data = entity.ArchivePath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ArchivePath = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Notes = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CreatedOn = (value == null || value == string.Empty) ? 
						(System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedOn = (value == null || value == string.Empty) ? 
						(System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
				}
			}
			
	
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.RepGUID = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Guid>)null : new System.Guid(value);
				}
			}
			
	
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Only null and the exact empty string count as empty. A single space is kept
					// and stored as a one-character string, subject to the usual length limit.
					entity.User5 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User6 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User7 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User8 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User9 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User10 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User11 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.User12 = (value == null || value == string.Empty) ? 
						(System.String)null : System.Convert.ToString(value);
				}
			}
			
	
			public System.String UserInt1
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for text such as "12.5" or "abc", and
					// OverflowException for values outside Int32, such as "3000000000". In both
					// cases the column keeps its old value.
					entity.UserInt1 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt2
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt2 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt3
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt3 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt4
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt4 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt5
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt5 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt6
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt6 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt7
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt7 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt8
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt8 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt9
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt9 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt10
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt10 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt11
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt11 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserInt12
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserInt12 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Int32>)null : System.Convert.ToInt32(value);
				}
			}
			
	
			public System.String UserBool1
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool1;
					// A null bool reads as empty text, so an empty string from this view means
					// unset, not false.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool1 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool2
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool2 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool3
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool3 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool4
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool4 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool5
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool5 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool6
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool6 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool7
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool7 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool8
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool8 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool9
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool9 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool10
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool10 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool11
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool11 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
	
			public System.String UserBool12
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.UserBool12 = (value == null || value == string.Empty) ? 
						(System.Nullable<System.Boolean>)null : System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// Assigned only in the constructor and never replaced, so each view stays tied to the
			/// entity it was created for.
			/// </summary>
			private esProjectRevisions entity;
		}
		#endregion
	
		/// <summary>
		/// Supplies the column metadata used by the length checks in the setters and by
		/// SetProperty's FindByPropertyName lookup. It calls ProjectRevisionsMetadata.Meta() on
		/// each access rather than keeping a copy in this class.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return  ProjectRevisionsMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// Backing field for Query. IgnoreDataMember keeps it out of data-contract output, so after
		/// deserialization the getter builds a fresh query.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]	
		private ProjectRevisionsQuery query;		
		/// <summary>
		/// Builds the query on first read and wires it through InitQuery. After that, the same
		/// instance is returned until Load(ProjectRevisionsQuery) replaces it.
		/// </summary>
		public ProjectRevisionsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectRevisionsQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
        /// <summary>
        /// Adopts the given query as the entity's Query, wires it through InitQuery, then runs it.
        /// Because the field is already set, the Query getter returns this same instance instead of
        /// building a new one. The bool result comes straight from the query's Load.
        /// </summary>
        public bool Load(ProjectRevisionsQuery query)
        {
			this.query = query;

			this.InitQuery(this.query);

			return this.Query.Load();
        }
		
		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded, so the query reports
		/// its load back to this entity. The entity's connection is handed over only when the query
		/// has none, so a query already given its own connection keeps it.
		/// </summary>
		protected void InitQuery(ProjectRevisionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
	}
}
