/*
 * Maps one ProjectInfo row onto typed, nullable properties stored in the EntitySpaces EntityBase
 * column store, and loads that row by its Guid key through either a dynamic ProjectInfoQuery or
 * the connection's stored procedure. Each getter reads its column by metadata name; each setter
 * writes through a base SetSystem* call, checks string length against ProjectInfoMetadata first,
 * and raises OnPropertyChanged only when that call returns true. SetProperty sets columns by name
 * from loose objects: strings go through the nested esStrings view, which parses text into the
 * typed properties, and other values are assigned only on an exact type match. The esStrings view
 * and the query are built lazily and cached in fields. Load and the Query property share one query
 * field, and InitQuery must run on a query before it loads so results reach OnQueryLoaded over the
 * entity's connection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using System.Data.SqlClient;
using System.Data.OleDb;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Abstract base for a ProjectInfo entity, marked both [Serializable] and [DataContract]. Under
    /// the data contract only members tagged [DataMember] travel, so the two cached helper fields
    /// below are left out of that form. The properties are virtual and can be overridden in a
    /// derived class.
    /// </summary>
    [Serializable]
	[DataContract]
	public abstract class esProjectInfo : EntityBase
	{
		/// <summary>
		/// Sets nothing up; the esStrings view and the query are created on first use by str() and
		/// Query.
		/// </summary>
		public esProjectInfo()
		{
		}
		
		/// <summary>
		/// Chooses how to load by the access type configured on the entity's connection. Only
		/// esSqlAccessType.DynamicSQL leads to the generated query. Every other value leads to the
		/// stored procedure. The result is whatever the chosen loader returns.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid proejctInfoGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(proejctInfoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(proejctInfoGUID);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller supplies the access type and the
		/// connection setting is not consulted. Example: passing DynamicSQL while the connection is
		/// set for stored procedures still builds a dynamic query.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid proejctInfoGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(proejctInfoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(proejctInfoGUID);
		}

		/// <summary>
		/// Builds a fresh query filtered on the key column and loads through
		/// Load(ProjectInfoQuery). That call also replaces the entity's cached query with this one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid proejctInfoGUID)
		{
			ProjectInfoQuery query = new ProjectInfoQuery();
			// An equality filter on the Guid key column, so at most the row or rows with that
			// exact Guid are fetched.
			query.Where(query.ProejctInfoGUID == proejctInfoGUID);
			// Load stores this query in the query field and wires it up, so Query returns this
			// filtered query afterwards.
			return this.Load(query);
		}
	
		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey. The key is passed as
		/// the only parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid proejctInfoGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter exactly, spelling
			// included. It is written the same way as the key column.
			parms.Add("ProejctInfoGUID", proejctInfoGUID);
			// Uses the base Load overload that takes a query type, a procedure name and
			// parameters. That overload does not go through the query field used by the dynamic
			// path.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// String column. The getter returns the stored text, or null when the column is empty. The
		/// setter rejects text longer than the column's metadata length before anything is stored,
		/// so a rejected value leaves the old one in place.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.Name);
			}
			
			set
			{
				// Null skips the length check because null has no length. Example: with a
				// CharacterMaxLength of 50, a 50-character value passes and a 51-character value
				// throws ArgumentOutOfRangeException. The exception message names the column and
				// the limit.
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Name].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.Name, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Name].CharacterMaxLength));
				// Notification depends on the base setter's return value, so listeners hear
				// nothing when SetSystemString returns false.
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.Name, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.Name);
			}
		}
		
		/// <summary>
		/// Same length check and notification as Name, with the limit read from the Description
		/// column's metadata.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Description
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.Description);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Description].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.Description, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Description].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.Description, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.Description);
			}
		}
		
		/// <summary>
		/// Kept as plain text with a metadata length limit; no format is checked here.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.CurrentProjectRevision);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.CurrentProjectRevision, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.CurrentProjectRevision, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CurrentProjectRevision);
			}
		}
		
		/// <summary>
		/// Nullable DateTime column. Strings carry no length limit, but this and the other
		/// non-string setters have no check of any kind before SetSystemDateTime. Any DateTime
		/// value, or null, is handed straight to the base.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? DateCreated
		{
			get
			{
				return this.GetSystemDateTime(ProjectInfoMetadata.ColumnNames.DateCreated);
			}
			
			set
			{
				if (base.SetSystemDateTime(ProjectInfoMetadata.ColumnNames.DateCreated, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.DateCreated);
			}
		}
		
		/// <summary>
		/// Stored the same way as DateCreated. Nothing here links the two columns or orders one
		/// after the other.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? DateModified
		{
			get
			{
				return this.GetSystemDateTime(ProjectInfoMetadata.ColumnNames.DateModified);
			}
			
			set
			{
				if (base.SetSystemDateTime(ProjectInfoMetadata.ColumnNames.DateModified, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.DateModified);
			}
		}
		
		/// <summary>
		/// Text column, bounded by its metadata length like the other string setters.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String LastModifiedBy
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.LastModifiedBy);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.LastModifiedBy].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.LastModifiedBy, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.LastModifiedBy].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.LastModifiedBy, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.LastModifiedBy);
			}
		}
		
		/// <summary>
		/// Held as text, not as a number or TimeSpan. Any string within the column length is
		/// accepted, and the code never parses it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String TotalEditTime
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.TotalEditTime);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.TotalEditTime].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.TotalEditTime, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.TotalEditTime].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.TotalEditTime, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.TotalEditTime);
			}
		}
		
		/// <summary>
		/// Nullable Boolean, so it has three states: true, false and null. Null is what the getter
		/// yields for an unset column.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? IsSticky
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.IsSticky);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.IsSticky, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.IsSticky);
			}
		}
		
		/// <summary>
		/// Three-state flag written through SetSystemBoolean. No code here ties it to CheckedOutBy
		/// or ExpectedReturnDate.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? CheckedOut
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.CheckedOut);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.CheckedOut, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CheckedOut);
			}
		}
		
		/// <summary>
		/// Text column with a metadata length limit. Setting it does not change CheckedOut.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String CheckedOutBy
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.CheckedOutBy);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.CheckedOutBy].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.CheckedOutBy, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.CheckedOutBy].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.CheckedOutBy, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CheckedOutBy);
			}
		}
		
		/// <summary>
		/// Nullable DateTime. Any value is accepted, including dates earlier than the current time.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? ExpectedReturnDate
		{
			get
			{
				return this.GetSystemDateTime(ProjectInfoMetadata.ColumnNames.ExpectedReturnDate);
			}
			
			set
			{
				if (base.SetSystemDateTime(ProjectInfoMetadata.ColumnNames.ExpectedReturnDate, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ExpectedReturnDate);
			}
		}
		
		/// <summary>
		/// Text column, limited by the Creator column's CharacterMaxLength.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Creator
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.Creator);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Creator].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.Creator, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.Creator].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.Creator, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.Creator);
			}
		}
		
		/// <summary>
		/// An ordinary nullable Boolean column, read and written by name through the base column
		/// store like IsSticky.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? Dirty
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.Dirty);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.Dirty, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.Dirty);
			}
		}
		
		/// <summary>
		/// First of twelve free-form text columns, User1 to User12. Each has its own metadata
		/// length limit, so an allowed length for one need not hold for another.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User1
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User1);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User1].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User1, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User1].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User1, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User1);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User2
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User2);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User2].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User2, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User2].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User2, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User2);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User3
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User3);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User3].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User3, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User3].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User3, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User3);
			}
		}
		
		/// <summary>
		/// The key used by both LoadByPrimaryKey paths. It is nullable here, so a new entity can
		/// hold no key until one is assigned. Setting it only changes the stored column value and
		/// does not reload the row.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? ProejctInfoGUID
		{
			get
			{
				return this.GetSystemGuid(ProjectInfoMetadata.ColumnNames.ProejctInfoGUID);
			}
			
			set
			{
				if (base.SetSystemGuid(ProjectInfoMetadata.ColumnNames.ProejctInfoGUID, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ProejctInfoGUID);
			}
		}
		
		/// <summary>
		/// Another free-form text column. It sits between the key and User5 only by declaration
		/// order, which has no effect on behaviour.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User4
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User4);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User4].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User4, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User4].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User4, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User4);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User5
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User5);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User5].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User5, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User5].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User5, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User5);
			}
		}
		
		/// <summary>
		/// Text column with the same length check as the other string properties.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String ProjectLeadPerson
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.ProjectLeadPerson);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.ProjectLeadPerson].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.ProjectLeadPerson, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.ProjectLeadPerson].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.ProjectLeadPerson, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ProjectLeadPerson);
			}
		}
		
		/// <summary>
		/// Nullable DateTime, separate from DateCreated. The two columns are read and written
		/// independently.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return this.GetSystemDateTime(ProjectInfoMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(ProjectInfoMetadata.ColumnNames.CreatedOn, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CreatedOn);
			}
		}
		
		/// <summary>
		/// Nullable DateTime, set independently of DateModified and CreatedOn.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return this.GetSystemDateTime(ProjectInfoMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(ProjectInfoMetadata.ColumnNames.ModifiedOn, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Second nullable Guid column. Unlike ProejctInfoGUID, no load path in this class filters
		/// on it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Guid? RepGUID
		{
			get
			{
				return this.GetSystemGuid(ProjectInfoMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if (base.SetSystemGuid(ProjectInfoMetadata.ColumnNames.RepGUID, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.RepGUID);
			}
		}
		
		/// <summary>
		/// User6 continues the User1 to User12 text series. Its length limit comes from its own
		/// column metadata.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User6
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User6);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User6].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User6, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User6].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User6, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User6);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User7
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User7);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User7].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User7, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User7].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User7, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User7);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User8
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User8);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User8].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User8, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User8].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User8, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User8);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User9
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User9);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User9].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User9, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User9].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User9, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User9);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User10
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User10);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User10].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User10, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User10].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User10, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User10);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User11
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User11);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User11].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User11, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User11].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User11, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User11);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String User12
		{
			get
			{
				return this.GetSystemString(ProjectInfoMetadata.ColumnNames.User12);
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User12].CharacterMaxLength)
                    throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ProjectInfoMetadata.ColumnNames.User12, this.Meta.Columns[ProjectInfoMetadata.ColumnNames.User12].CharacterMaxLength));
				if (base.SetSystemString(ProjectInfoMetadata.ColumnNames.User12, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.User12);
			}
		}
		
		/// <summary>
		/// First of twelve nullable Int32 columns, UserInt1 to UserInt12. No range is checked, so
		/// any Int32 value or null is stored.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt1
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt1);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt1, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt1);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt2
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt2);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt2, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt2);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt3
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt3);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt3, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt3);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt4
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt4);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt4, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt4);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt5
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt5);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt5, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt5);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt6
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt6);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt6, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt6);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt7
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt7);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt7, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt7);
			}
		}
		
		/// <summary>
		/// Nullable Int32, handled the same way as UserInt1. Null clears the column.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt8
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt8);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt8, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt8);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt9
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt9);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt9, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt9);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt10
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt10);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt10, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt10);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt11
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt11);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt11, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt11);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Int32? UserInt12
		{
			get
			{
				return this.GetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt12);
			}
			
			set
			{
				if (base.SetSystemInt32(ProjectInfoMetadata.ColumnNames.UserInt12, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt12);
			}
		}
		
		/// <summary>
		/// First of twelve nullable Boolean columns, UserBool1 to UserBool12, each with true, false
		/// and null states.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool1
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool1);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool1, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool1);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool2
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool2);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool2, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool2);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool3
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool3);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool3, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool3);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool4
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool4);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool4, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool4);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool5
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool5);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool5, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool5);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool6
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool6);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool6, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool6);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool7
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool7);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool7, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool7);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool8
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool8);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool8, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool8);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool9
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool9);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool9, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool9);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool10
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool10);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool10, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool10);
			}
		}
		
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool11
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool11);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool11, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool11);
			}
		}
		
		/// <summary>
		/// The last of the nullable Boolean user columns. Like the others, it writes only when the
		/// value goes through SetSystemBoolean.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Boolean? UserBool12
		{
			get
			{
				return this.GetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool12);
			}
			
			set
			{
				if (base.SetSystemBoolean(ProjectInfoMetadata.ColumnNames.UserBool12, value))
				    OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool12);
			}
		}
		
		/// <summary>
		/// Cache for the string view returned by str(). [NonSerialized] keeps it out of binary
		/// serialization, so after deserialization it is null and str() builds a new one on the
		/// next call.
		/// </summary>
		[NonSerialized]
		private esProjectInfo.esStrings esstrings;
		
		/// <summary>
		/// Cache shared by the Query property and Load. [IgnoreDataMember] keeps it out of the data
		/// contract, so a deserialized entity starts without a query until one is made.
		/// </summary>
		[IgnoreDataMember]
		private ProjectInfoQuery query;
		
		/// <summary>
		/// Applies each entry in order through SetProperty. Entries processed before one that
		/// throws stay applied, because nothing is rolled back.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts every key to string, so a dictionary with a non-string key throws
			// InvalidCastException at that key.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a value by property name with three outcomes. A name known to the metadata is
		/// routed by the value's type. A name the entity holds only as a column is stored raw
		/// through SetColumn. Any other name throws. Parse errors raised inside the esStrings
		/// setters reach the caller unchanged.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName matches metadata property names, not database column names. A
			// column name that differs from its property name falls through to the ContainsColumn
			// test.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both take the text route, so null always lands in an esStrings
				// setter, which stores null for the column.
				if(value == null || value is System.String)
				{
					// Every metadata property has a case here, so any string value gets converted.
					// An empty string becomes null even for text columns: SetProperty("Name", "")
					// stores null.
					switch(name)
					{
						case ProjectInfoMetadata.PropertyNames.Name:
							// Goes through the esStrings view, and from there through the typed
							// Name setter. The length check and change notification still apply.
							this.str().Name = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.Description:
							this.str().Description = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.CurrentProjectRevision:
							this.str().CurrentProjectRevision = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.DateCreated:
							// The text is parsed with Convert.ToDateTime under the current
							// culture. Example: "2020-01-31" parses, while "not a date" throws
							// FormatException out of SetProperty.
							this.str().DateCreated = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.DateModified:
							this.str().DateModified = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.LastModifiedBy:
							this.str().LastModifiedBy = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.TotalEditTime:
							this.str().TotalEditTime = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.IsSticky:
							this.str().IsSticky = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.CheckedOut:
							this.str().CheckedOut = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.CheckedOutBy:
							this.str().CheckedOutBy = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.ExpectedReturnDate:
							this.str().ExpectedReturnDate = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.Creator:
							this.str().Creator = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.Dirty:
							this.str().Dirty = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User1:
							this.str().User1 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User2:
							this.str().User2 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User3:
							this.str().User3 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.ProejctInfoGUID:
							// Parsed with the Guid string constructor. A malformed value throws
							// FormatException, and the key stays unchanged.
							this.str().ProejctInfoGUID = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User4:
							this.str().User4 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User5:
							this.str().User5 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.ProjectLeadPerson:
							this.str().ProjectLeadPerson = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.CreatedOn:
							this.str().CreatedOn = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.ModifiedOn:
							this.str().ModifiedOn = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.RepGUID:
							this.str().RepGUID = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User6:
							this.str().User6 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User7:
							this.str().User7 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User8:
							this.str().User8 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User9:
							this.str().User9 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User10:
							this.str().User10 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User11:
							this.str().User11 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.User12:
							this.str().User12 = (string)value;
							break;
						// Parsed with Convert.ToInt32. Example: "42" stores 42, "4.2" throws
						// FormatException, and "3000000000" throws OverflowException.
						case ProjectInfoMetadata.PropertyNames.UserInt1:
							this.str().UserInt1 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt2:
							this.str().UserInt2 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt3:
							this.str().UserInt3 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt4:
							this.str().UserInt4 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt5:
							this.str().UserInt5 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt6:
							this.str().UserInt6 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt7:
							this.str().UserInt7 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt8:
							this.str().UserInt8 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt9:
							this.str().UserInt9 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt10:
							this.str().UserInt10 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt11:
							this.str().UserInt11 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt12:
							this.str().UserInt12 = (string)value;
							break;
						// Parsed with Convert.ToBoolean, which accepts "true" or "false" in any
						// letter case. "1" or "yes" throws FormatException.
						case ProjectInfoMetadata.PropertyNames.UserBool1:
							this.str().UserBool1 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool2:
							this.str().UserBool2 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool3:
							this.str().UserBool3 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool4:
							this.str().UserBool4 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool5:
							this.str().UserBool5 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool6:
							this.str().UserBool6 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool7:
							this.str().UserBool7 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool8:
							this.str().UserBool8 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool9:
							this.str().UserBool9 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool10:
							this.str().UserBool10 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool11:
							this.str().UserBool11 = (string)value;
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool12:
							this.str().UserBool12 = (string)value;
							break;
					}
				}
				else
				{
					// Reached only for non-null, non-string values. Only the typed columns have
					// cases here, so a non-string value for a text column such as Name matches
					// none and falls through to default without storing anything.
					switch(name)
					{
						case ProjectInfoMetadata.PropertyNames.DateCreated:
							// The value is assigned only when its runtime type is exactly
							// DateTime. A DateTimeOffset or any other type is left unassigned.
							if (value == null || value is System.DateTime)
								this.DateCreated = (System.DateTime?)value;
							// Raised whether or not the type test passed, so listeners are
							// notified even when the value was ignored. When the setter ran, they
							// may also have been notified by the setter.
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.DateCreated);
							break;
						case ProjectInfoMetadata.PropertyNames.DateModified:
							if (value == null || value is System.DateTime)
								this.DateModified = (System.DateTime?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.DateModified);
							break;
						case ProjectInfoMetadata.PropertyNames.IsSticky:
							if (value == null || value is System.Boolean)
								this.IsSticky = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.IsSticky);
							break;
						case ProjectInfoMetadata.PropertyNames.CheckedOut:
							if (value == null || value is System.Boolean)
								this.CheckedOut = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CheckedOut);
							break;
						case ProjectInfoMetadata.PropertyNames.ExpectedReturnDate:
							if (value == null || value is System.DateTime)
								this.ExpectedReturnDate = (System.DateTime?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ExpectedReturnDate);
							break;
						case ProjectInfoMetadata.PropertyNames.Dirty:
							if (value == null || value is System.Boolean)
								this.Dirty = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.Dirty);
							break;
						// Requires a boxed Guid. A byte array or other representation of the key
						// is not converted and is not stored.
						case ProjectInfoMetadata.PropertyNames.ProejctInfoGUID:
							if (value == null || value is System.Guid)
								this.ProejctInfoGUID = (System.Guid?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ProejctInfoGUID);
							break;
						case ProjectInfoMetadata.PropertyNames.CreatedOn:
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.CreatedOn);
							break;
						case ProjectInfoMetadata.PropertyNames.ModifiedOn:
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.ModifiedOn);
							break;
						case ProjectInfoMetadata.PropertyNames.RepGUID:
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.RepGUID);
							break;
						// The is test needs an exact boxed Int32. Example: passing 5L (a long) or
						// a short 5 leaves UserInt1 unchanged, while the notification below still
						// fires.
						case ProjectInfoMetadata.PropertyNames.UserInt1:
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt1);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt2:
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt2);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt3:
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt3);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt4:
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt4);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt5:
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt5);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt6:
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt6);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt7:
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt7);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt8:
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt8);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt9:
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt9);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt10:
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt10);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt11:
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt11);
							break;
						case ProjectInfoMetadata.PropertyNames.UserInt12:
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserInt12);
							break;
						// Needs a boxed Boolean. An integer 0 or 1 is not treated as false or true
						// and is not stored.
						case ProjectInfoMetadata.PropertyNames.UserBool1:
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool1);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool2:
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool2);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool3:
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool3);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool4:
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool4);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool5:
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool5);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool6:
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool6);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool7:
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool7);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool8:
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool8);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool9:
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool9);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool10:
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool10);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool11:
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool11);
							break;
						case ProjectInfoMetadata.PropertyNames.UserBool12:
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged(ProjectInfoMetadata.PropertyNames.UserBool12);
							break;
						// Also catches metadata properties with no typed case, which are the
						// string columns given a non-string value. Nothing is set for them and
						// nothing is raised.
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Used for a column the entity holds that the metadata does not list by property
				// name. The value is stored as given, with no type or length check.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown as a plain Exception naming the unknown property. Callers must catch
				// Exception rather than a narrower type.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Creates an esStrings object which exposes the entity's properties through strings
		/// </summary>
		/// <returns>An esStrings object</returns>
		public esStrings str()
		{
			// Created once per entity and reused, so every caller of str() shares one view bound
			// to this entity.
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}	
			return esstrings;		
		}
		

		/// <summary>
		/// Lazily creates the query and wires it to this entity. After Load(query) has run, it
		/// returns that caller-supplied query instead.
		/// </summary>
		public ProjectInfoQuery Query
		{
			get
		    {
				// Only an empty cache triggers creation, so repeated reads return the same query
				// with any filters already added to it.
				if (this.query == null)
				{
				    this.query = new ProjectInfoQuery();
					// Without this step the new query would have no load callback and might have
					// no connection.
					this.InitQuery(query);
				}
			    return this.query;
		    }
		}
		
		
		/// <summary>
		/// Adopts the caller's query as this entity's query, discarding any cached one. It then
		/// loads through it. The return value is the query's Load result.
		/// </summary>
		public bool Load(ProjectInfoQuery query)
		{
			// Stored before InitQuery so that Query below returns this same instance instead of
			// creating a new one.
			this.query = query;
			this.InitQuery(this.query);
            // The field was just set to a non-null query, so Query's lazy branch is skipped and
            // this is the caller's query.
            return this.Query.Load();
		}

		/// <summary>
		/// Must run on any query before it loads for this entity. It points the query's load
		/// callback at OnQueryLoaded and makes sure it has a connection.
		/// </summary>
		protected void InitQuery(ProjectInfoQuery query)
		{
			// Overwrites any load callback the query already had, so loaded data is delivered to
			// this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// The entity's connection is copied only when the query has none. A connection already
			// set on the query is kept.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;		    	
		}
				
		#region IMetadataEnabled Members

		/// <summary>
		/// Returned from ProjectInfoMetadata.Meta() on each read, not cached in a field here. The
		/// setters read CharacterMaxLength from it, and SetProperty uses it to look up property
		/// names.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ProjectInfoMetadata.Meta();
			}
		}		

		#endregion
		
		
		
		#region String Properties

		/// <summary>
		/// A text view of the entity, one string property per entity property. Each getter formats
		/// the typed value, returning "" for null. Each setter parses text into the typed property,
		/// turning null or "" into null. Every write goes through the entity's own setters, so
		/// their length checks and notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity reference for its whole life. It reads and writes live values and
			/// copies nothing.
			/// </summary>
			public esStrings(esProjectInfo entity)
			{
				this.entity = entity;
			}
			
			public System.String Name
			{
				get
				{
					// Reads through the entity property, so the text always reflects the current
					// stored value.
					System.String data = entity.Name;
					// Null maps to "", so a caller cannot tell an empty stored string from a
					// missing value through this view.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text and null both clear the column. Example: a stored "" reads back
					// here as "" and, written back, becomes null.
					if (value == null || value.Length == 0)
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
				
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Text form of the DateCreated column, formatted and parsed with the current culture.
			/// </summary>
			public System.String DateCreated
			{
				get
				{
					System.DateTime? data = entity.DateCreated;
					// Convert.ToString formats the boxed DateTime with the current culture. Text
					// read under one culture may not parse back under another.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// A whitespace-only string has a non-zero length, so it is not treated as
					// empty. It goes to Convert.ToDateTime, which throws FormatException.
					if (value == null || value.Length == 0)
						entity.DateCreated = null;
					else
						entity.DateCreated = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String DateModified
			{
				get
				{
					System.DateTime? data = entity.DateModified;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.DateModified = null;
					else
						entity.DateModified = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String LastModifiedBy
			{
				get
				{
					System.String data = entity.LastModifiedBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.LastModifiedBy = null;
					else
						entity.LastModifiedBy = System.Convert.ToString(value);
				}
			}
				
			public System.String TotalEditTime
			{
				get
				{
					System.String data = entity.TotalEditTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.TotalEditTime = null;
					else
						entity.TotalEditTime = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Text form of a three-state flag. It yields "True", "False" or "" for null.
			/// </summary>
			public System.String IsSticky
			{
				get
				{
					System.Boolean? data = entity.IsSticky;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean trims surrounding whitespace and ignores letter case. "
					// TRUE " stores true, and "0" throws FormatException.
					if (value == null || value.Length == 0)
						entity.IsSticky = null;
					else
						entity.IsSticky = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String CheckedOut
			{
				get
				{
					System.Boolean? data = entity.CheckedOut;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CheckedOut = null;
					else
						entity.CheckedOut = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String CheckedOutBy
			{
				get
				{
					System.String data = entity.CheckedOutBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CheckedOutBy = null;
					else
						entity.CheckedOutBy = System.Convert.ToString(value);
				}
			}
				
			public System.String ExpectedReturnDate
			{
				get
				{
					System.DateTime? data = entity.ExpectedReturnDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ExpectedReturnDate = null;
					else
						entity.ExpectedReturnDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String Creator
			{
				get
				{
					System.String data = entity.Creator;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Creator = null;
					else
						entity.Creator = System.Convert.ToString(value);
				}
			}
				
			public System.String Dirty
			{
				get
				{
					System.Boolean? data = entity.Dirty;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Dirty = null;
					else
						entity.Dirty = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Text form of the key. Guid.ToString gives the hyphenated 32-hex-digit form, which
			/// the Guid constructor parses back, so reading and writing the same text keeps the
			/// key.
			/// </summary>
			public System.String ProejctInfoGUID
			{
				get
				{
					System.Guid? data = entity.ProejctInfoGUID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// The Guid constructor accepts several standard layouts, with or without
					// braces or hyphens. Any other text throws FormatException, and the key is
					// left unchanged.
					if (value == null || value.Length == 0)
						entity.ProejctInfoGUID = null;
					else
						entity.ProejctInfoGUID = new System.Guid(value);
				}
			}
				
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User5 = null;
					else
						entity.User5 = System.Convert.ToString(value);
				}
			}
				
			public System.String ProjectLeadPerson
			{
				get
				{
					System.String data = entity.ProjectLeadPerson;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ProjectLeadPerson = null;
					else
						entity.ProjectLeadPerson = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Culture-dependent date text, like DateCreated. "" or null clears CreatedOn.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
				
			/// <summary>
			/// Same Guid text handling as the key. An empty string clears the column to null.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
				
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User9 = null;
					else
						entity.User9 = System.Convert.ToString(value);
				}
			}
				
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User12 = null;
					else
						entity.User12 = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Text form of a nullable Int32. The getter gives digits with an optional sign, such
			/// as "-7", or "" for null.
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToInt32 allows surrounding whitespace and a leading sign. Decimals,
					// thousands separators and values outside Int32 throw before the entity is
					// touched.
					if (value == null || value.Length == 0)
						entity.UserInt1 = null;
					else
						entity.UserInt1 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt2 = null;
					else
						entity.UserInt2 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt3 = null;
					else
						entity.UserInt3 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt4 = null;
					else
						entity.UserInt4 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt5 = null;
					else
						entity.UserInt5 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt6 = null;
					else
						entity.UserInt6 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt7 = null;
					else
						entity.UserInt7 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt9 = null;
					else
						entity.UserInt9 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt10 = null;
					else
						entity.UserInt10 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt11 = null;
					else
						entity.UserInt11 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt12 = null;
					else
						entity.UserInt12 = System.Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Three-state text view of UserBool1 with the same parsing rules as IsSticky.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool1 = null;
					else
						entity.UserBool1 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool2 = null;
					else
						entity.UserBool2 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool3 = null;
					else
						entity.UserBool3 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool4 = null;
					else
						entity.UserBool4 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool6 = null;
					else
						entity.UserBool6 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool7 = null;
					else
						entity.UserBool7 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool8 = null;
					else
						entity.UserBool8 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool9 = null;
					else
						entity.UserBool9 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool10 = null;
					else
						entity.UserBool10 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool11 = null;
					else
						entity.UserBool11 = System.Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// The last entry in the text view. "" or null clears UserBool12, and "True"/"False"
			/// set it.
			/// </summary>
			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool12 = null;
					else
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes. It is assigned once in the constructor and
			/// shared with the entity's str() cache.
			/// </summary>
			private esProjectInfo entity;
		}
		#endregion
		
	}
}
