#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract, serializable base entity for one to-do row, marked as a data contract so its
	/// DataMember properties take part in serialization. Column storage, change notification and
	/// the load machinery are inherited from EntityBase.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esTodoList : EntityBase
	{
		/// <summary>
		/// Cached related BOMMaster for this row; the FKBOMMaster setter sets it back to null
		/// whenever the FK_BOMMaster value changes, so it does not stay linked to the object for
		/// the old key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal BOMMaster _UpToBOMMasterByFKBOMMaster;
		/// <summary>
		/// Cached related Cables object; the FKCables setter resets it to null whenever FK_Cables
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Cables _UpToCablesByFKCables;
		/// <summary>
		/// Cached related Circuits object; the FKCircuits setter resets it to null whenever
		/// FK_Circuits changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Circuits _UpToCircuitsByFKCircuits;
		/// <summary>
		/// Cached related Drawings object; the FKDrawings setter resets it to null whenever
		/// FK_Drawings changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawings;
		/// <summary>
		/// Cached related ProjectInfo object; it is keyed by the ProjectID column, not an FK_
		/// column, and the ProjectID setter resets it to null when that value changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;
		/// <summary>
		/// Cached related Systems object; the FKSystems setter resets it to null whenever
		/// FK_Systems changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Systems _UpToSystemsByFKSystems;
		/// <summary>
		/// Cached related WorkOrder object; the FKWorkOrder setter resets it to null whenever
		/// FK_WorkOrder changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal WorkOrder _UpToWorkOrderByFKWorkOrder;

		#region Primary Key

		public virtual bool LoadByPrimaryKey(System.Guid todoGUID)
		{
			// The connection is read at call time, so the path can differ between two calls if the
			// entity's connection settings change in between.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(todoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(todoGUID);
		}

		/// <summary>
		/// Same lookup as the overload above, but the caller picks the access type instead of the
		/// connection, which lets one call use the stored procedure on a connection set to
		/// DynamicSQL or the reverse.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid todoGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(todoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(todoGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid todoGUID)
		{
			// A new query per call, so filters from an earlier load are not carried over.
			TodoListQuery query = new TodoListQuery();
			query.Where(query.TodoGUID == todoGUID);
			// Load(query) stores this query in the query field and wires it to this entity, so
			// after the call the Query property returns this filtered query.
			return Load(query);
		}
		/// <summary>
		/// Stored-procedure path: passes the key as a parameter and runs the procedure whose name
		/// the entity's es settings supply as spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid todoGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("TodoGUID",todoGUID);
			// Uses the base Load overload that takes a query type, procedure name and parameters;
			// its bool result is returned unchanged.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#endregion
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> TodoGUID
		{
			get
			{
				return base.GetSystemGuid("TodoGUID");
			}
			
			set
			{
				// The change notification is raised only when SetSystemGuid returns true, so
				// listeners hear about assignments the base call reports as changes.
				if(base.SetSystemGuid("TodoGUID", value))
					OnPropertyChanged("TodoGUID");
			}
		}
		
		/// <summary>
		/// Text column Item; the setter enforces the column's maximum length from metadata before
		/// storing.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Item
		{
			get
			{
				return base.GetSystemString("Item");
			}
			
			set
			{
				// Null skips the check; otherwise the length is compared with CharacterMaxLength
				// from metadata, e.g. with a maximum of 50 a 51-character string throws here
				// before SetSystemString runs, leaving the stored value as it was.
				if(value != null && value.Length > this.Meta.Columns["Item"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Item", this.Meta.Columns["Item"].CharacterMaxLength));
				// The notification only follows a true result from SetSystemString, after the
				// length check has passed.
				if(base.SetSystemString("Item", value))
					OnPropertyChanged("Item");
			}
		}
		
		/// <summary>
		/// Text column Description, guarded by the same metadata length check as Item.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				// A string longer than the Description column's CharacterMaxLength throws
				// ArgumentOutOfRangeException; null and strings at or under the limit pass.
				if(value != null && value.Length > this.Meta.Columns["Description"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Description", this.Meta.Columns["Description"].CharacterMaxLength));
				if(base.SetSystemString("Description", value))
					OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Text column AssignedTo, length-checked against metadata before it is stored.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String AssignedTo
		{
			get
			{
				return base.GetSystemString("AssignedTo");
			}
			
			set
			{
				// The check reads the metadata column twice, once for the comparison and again for
				// the message, so both use the same CharacterMaxLength.
				if(value != null && value.Length > this.Meta.Columns["AssignedTo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AssignedTo", this.Meta.Columns["AssignedTo"].CharacterMaxLength));
				if(base.SetSystemString("AssignedTo", value))
					OnPropertyChanged("AssignedTo");
			}
		}
		
		/// <summary>
		/// Text column Status, length-checked against metadata before it is stored.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
			
			set
			{
				// Exceeding the Status column length throws and leaves the stored value unchanged.
				if(value != null && value.Length > this.Meta.Columns["Status"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Status", this.Meta.Columns["Status"].CharacterMaxLength));
				if(base.SetSystemString("Status", value))
					OnPropertyChanged("Status");
			}
		}
		
		/// <summary>
		/// Nullable date column ExpectedCompletionDate; date setters have no range or length check
		/// here, whatever value arrives is passed to SetSystemDateTime.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ExpectedCompletionDate
		{
			get
			{
				return base.GetSystemDateTime("ExpectedCompletionDate");
			}
			
			set
			{
				// The notification fires only when SetSystemDateTime returns true.
				if(base.SetSystemDateTime("ExpectedCompletionDate", value))
					OnPropertyChanged("ExpectedCompletionDate");
			}
		}
		
		/// <summary>
		/// Nullable date column CompletedDate, handled the same way as ExpectedCompletionDate with
		/// no check beyond the base setter.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CompletedDate
		{
			get
			{
				return base.GetSystemDateTime("CompletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("CompletedDate", value))
					OnPropertyChanged("CompletedDate");
			}
		}
		
		/// <summary>
		/// Nullable Guid column ProjectID, which is also the key that links this row to the cached
		/// ProjectInfo object.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				// When the base setter returns true, the cached ProjectInfo reference is dropped
				// so the next access does not hand back the object for the old project.
				if(base.SetSystemGuid("ProjectID", value))
				{
					// Cleared before the notifications are raised, so a listener reacting to
					// either notification already sees the cache reset.
					this._UpToProjectInfoByProjectID = null;
					// Notifies for the navigation property as well as the key, since its value is
					// invalidated by the key change.
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					this.OnPropertyChanged("ProjectID");
				}
			}
		}
		
		/// <summary>
		/// Text column Priority, stored as a length-checked string, so any ordering of priorities
		/// is up to the code that reads it.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Priority
		{
			get
			{
				return base.GetSystemString("Priority");
			}
			
			set
			{
				// A Priority string longer than the metadata maximum throws before it is stored.
				if(value != null && value.Length > this.Meta.Columns["Priority"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Priority", this.Meta.Columns["Priority"].CharacterMaxLength));
				if(base.SetSystemString("Priority", value))
					OnPropertyChanged("Priority");
			}
		}
		
		/// <summary>
		/// Text column RelatedProjectObject, length-checked against metadata.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String RelatedProjectObject
		{
			get
			{
				return base.GetSystemString("RelatedProjectObject");
			}
			
			set
			{
				// Same length guard as the other string columns, read from the
				// RelatedProjectObject metadata entry.
				if(value != null && value.Length > this.Meta.Columns["RelatedProjectObject"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "RelatedProjectObject", this.Meta.Columns["RelatedProjectObject"].CharacterMaxLength));
				if(base.SetSystemString("RelatedProjectObject", value))
					OnPropertyChanged("RelatedProjectObject");
			}
		}
		
		/// <summary>
		/// Nullable date column CreatedOn; this class only stores it and does not fill it in on its
		/// own.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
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
		/// Nullable date column ModifiedOn; like CreatedOn, this class does not set it on its own.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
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
		/// Nullable Guid column RepGUID; unlike ProjectID and the FK columns, changing it clears no
		/// cached object and raises only its own notification.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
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
		/// Free-text column User5; User5 to User12 share this pattern: a metadata length check,
		/// then SetSystemString and a notification on a true result.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				// The limit comes from the User5 metadata entry, so each of these columns can have
				// its own maximum.
				if(value != null && value.Length > this.Meta.Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns["User5"].CharacterMaxLength));
				if(base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		/// <summary>
		/// Free-text column User6, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User6"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns["User6"].CharacterMaxLength));
				if(base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}
		
		/// <summary>
		/// Free-text column User7, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User7"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns["User7"].CharacterMaxLength));
				if(base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}
		
		/// <summary>
		/// Free-text column User8, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User8"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns["User8"].CharacterMaxLength));
				if(base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}
		
		/// <summary>
		/// Free-text column User9, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User9"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns["User9"].CharacterMaxLength));
				if(base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}
		
		/// <summary>
		/// Free-text column User10, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns["User10"].CharacterMaxLength));
				if(base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		/// <summary>
		/// Free-text column User11, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User11"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns["User11"].CharacterMaxLength));
				if(base.SetSystemString("User11", value))
					OnPropertyChanged("User11");
			}
		}
		
		/// <summary>
		/// Free-text column User12, same length-checked pattern as User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User12"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns["User12"].CharacterMaxLength));
				if(base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}
		
		/// <summary>
		/// Nullable integer column UserInt1; UserInt1 to UserInt12 share this shape and have no
		/// range check in this class, so any Int32 value, or null, is passed to SetSystemInt32.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt1
		{
			get
			{
				return base.GetSystemInt32("UserInt1");
			}
			
			set
			{
				// Notifies only when SetSystemInt32 returns true.
				if(base.SetSystemInt32("UserInt1", value))
					OnPropertyChanged("UserInt1");
			}
		}
		
		/// <summary>
		/// Nullable integer column UserInt2, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt2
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
		/// Nullable integer column UserInt3, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt3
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
		/// Nullable integer column UserInt4, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt4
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
		/// Nullable integer column UserInt5, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt5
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
		/// Nullable integer column UserInt6, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt6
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
		/// Nullable integer column UserInt7, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt7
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
		/// Nullable integer column UserInt8, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt8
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
		/// Nullable integer column UserInt9, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt9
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
		/// Nullable integer column UserInt10, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt10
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
		/// Nullable integer column UserInt11, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt11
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
		/// Nullable integer column UserInt12, same pattern as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt12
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
		/// Nullable flag column UserBool1; UserBool1 to UserBool12 share this shape, so null, true
		/// and false are three distinct stored states.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool1
		{
			get
			{
				return base.GetSystemBoolean("UserBool1");
			}
			
			set
			{
				// Notifies only when SetSystemBoolean returns true.
				if(base.SetSystemBoolean("UserBool1", value))
					OnPropertyChanged("UserBool1");
			}
		}
		
		/// <summary>
		/// Nullable flag column UserBool2, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool2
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
		/// Nullable flag column UserBool3, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool3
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
		/// Nullable flag column UserBool4, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool4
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
		/// Nullable flag column UserBool5, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool5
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
		/// Nullable flag column UserBool6, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool6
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
		/// Nullable flag column UserBool7, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool7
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
		/// Nullable flag column UserBool8, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool8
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
		/// Nullable flag column UserBool9, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool9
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
		/// Nullable flag column UserBool10, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool10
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
		/// Nullable flag column UserBool11, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool11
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
		/// Nullable flag column UserBool12, same pattern as UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool12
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
		/// Key to a Drawings row; the property is named FKDrawings but the column key passed to the
		/// base helpers is "FK_Drawings", so code that looks up columns must use the underscore
		/// form and SetProperty must use the property form.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKDrawings
		{
			get
			{
				// Reads the underscore column name, not the property name.
				return base.GetSystemGuid("FK_Drawings");
			}
			
			set
			{
				// A true result from SetSystemGuid drops the cached Drawings object, then notifies
				// for the navigation property and the key, in that order.
				if(base.SetSystemGuid("FK_Drawings", value))
				{
					this._UpToDrawingsByFKDrawings = null;
					this.OnPropertyChanged("UpToDrawingsByFKDrawings");
					this.OnPropertyChanged("FKDrawings");
				}
			}
		}
		
		/// <summary>
		/// Key to a Cables row, stored under the column name "FK_Cables".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKCables
		{
			get
			{
				return base.GetSystemGuid("FK_Cables");
			}
			
			set
			{
				// On a reported change the cached Cables object is dropped before both
				// notifications are raised.
				if(base.SetSystemGuid("FK_Cables", value))
				{
					this._UpToCablesByFKCables = null;
					this.OnPropertyChanged("UpToCablesByFKCables");
					this.OnPropertyChanged("FKCables");
				}
			}
		}
		
		/// <summary>
		/// Key to a Systems row, stored under the column name "FK_Systems".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKSystems
		{
			get
			{
				return base.GetSystemGuid("FK_Systems");
			}
			
			set
			{
				// On a reported change the cached Systems object is dropped before both
				// notifications are raised.
				if(base.SetSystemGuid("FK_Systems", value))
				{
					this._UpToSystemsByFKSystems = null;
					this.OnPropertyChanged("UpToSystemsByFKSystems");
					this.OnPropertyChanged("FKSystems");
				}
			}
		}
		
		/// <summary>
		/// Key to a BOMMaster row, stored under the column name "FK_BOMMaster".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKBOMMaster
		{
			get
			{
				return base.GetSystemGuid("FK_BOMMaster");
			}
			
			set
			{
				// On a reported change the cached BOMMaster object is dropped before both
				// notifications are raised.
				if(base.SetSystemGuid("FK_BOMMaster", value))
				{
					this._UpToBOMMasterByFKBOMMaster = null;
					this.OnPropertyChanged("UpToBOMMasterByFKBOMMaster");
					this.OnPropertyChanged("FKBOMMaster");
				}
			}
		}
		
		/// <summary>
		/// Key to a WorkOrder row, stored under the column name "FK_WorkOrder".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKWorkOrder
		{
			get
			{
				return base.GetSystemGuid("FK_WorkOrder");
			}
			
			set
			{
				// On a reported change the cached WorkOrder object is dropped before both
				// notifications are raised.
				if(base.SetSystemGuid("FK_WorkOrder", value))
				{
					this._UpToWorkOrderByFKWorkOrder = null;
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
					this.OnPropertyChanged("FKWorkOrder");
				}
			}
		}
		
		/// <summary>
		/// Key to a Circuits row, stored under the column name "FK_Circuits".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKCircuits
		{
			get
			{
				return base.GetSystemGuid("FK_Circuits");
			}
			
			set
			{
				// On a reported change the cached Circuits object is dropped before both
				// notifications are raised.
				if(base.SetSystemGuid("FK_Circuits", value))
				{
					this._UpToCircuitsByFKCircuits = null;
					this.OnPropertyChanged("UpToCircuitsByFKCircuits");
					this.OnPropertyChanged("FKCircuits");
				}
			}
		}


		/// <summary>
		/// Text column CreatedBy, length-checked against metadata like the other strings.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				// Too long a CreatedBy value throws ArgumentOutOfRangeException before it is
				// stored.
				if(value != null && value.Length > this.Meta.Columns["CreatedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CreatedBy", this.Meta.Columns["CreatedBy"].CharacterMaxLength));
				if(base.SetSystemString("CreatedBy", value))
					OnPropertyChanged("CreatedBy");
			}
		}
		
		/// <summary>
		/// Text column ModifiedBy, length-checked against metadata like the other strings.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ModifiedBy
		{
			get
			{
				return base.GetSystemString("ModifiedBy");
			}
			
			set
			{
				// Too long a ModifiedBy value throws ArgumentOutOfRangeException before it is
				// stored.
				if(value != null && value.Length > this.Meta.Columns["ModifiedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ModifiedBy", this.Meta.Columns["ModifiedBy"].CharacterMaxLength));
				if(base.SetSystemString("ModifiedBy", value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
	
		#region Break Multiple Properties
		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's enumeration order;
		/// if one entry throws, the loop stops and entries already applied stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts every key to string, so a dictionary with a non-string key throws
			// InvalidCastException when that key is reached.
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets one value by property name through one of three routes: a metadata property takes
		/// the string or typed switch, a name that is only a column goes to SetColumn, and anything
		/// else throws.
		/// </summary>
		public override void SetProperty( string name, object value )
		{
			// The lookup is by property name, so "FKDrawings" is found here while the column name
			// "FK_Drawings" is not matched by this test.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both take the text route; null reaches the esStrings setters,
				// which turn it into a null on the typed property, so SetProperty(name, null)
				// clears a listed column.
				if (value == null || value is System.String)
				{
					// Text route: each case hands the string to the matching esStrings property,
					// which parses it. For example, SetProperty("UserInt3", "42") stores 42, and
					// SetProperty("UserInt3", "") stores null; a metadata name with no case here
					// is ignored without error.
					switch (name)
					{
						case "TodoGUID":
							// Goes through new Guid(string), so a badly formed GUID string throws
							// FormatException here.
							this.str().TodoGUID = (string)value;
							break;
						case "Item":
							// For string columns the text is stored as is, apart from empty
							// becoming null, and still passes the length check on Item.
							this.str().Item = (string)value;
							break;
						case "Description":
							this.str().Description = (string)value;
							break;
						case "AssignedTo":
							this.str().AssignedTo = (string)value;
							break;
						case "Status":
							this.str().Status = (string)value;
							break;
						case "ExpectedCompletionDate":
							// Parsed with Convert.ToDateTime, so the text is read in the current
							// culture's date format.
							this.str().ExpectedCompletionDate = (string)value;
							break;
						case "CompletedDate":
							this.str().CompletedDate = (string)value;
							break;
						case "ProjectID":
							this.str().ProjectID = (string)value;
							break;
						case "Priority":
							this.str().Priority = (string)value;
							break;
						case "RelatedProjectObject":
							this.str().RelatedProjectObject = (string)value;
							break;
						case "CreatedOn":
							this.str().CreatedOn = (string)value;
							break;
						case "ModifiedOn":
							this.str().ModifiedOn = (string)value;
							break;
						case "RepGUID":
							this.str().RepGUID = (string)value;
							break;
						case "User5":
							this.str().User5 = (string)value;
							break;
						case "User6":
							this.str().User6 = (string)value;
							break;
						case "User7":
							this.str().User7 = (string)value;
							break;
						case "User8":
							this.str().User8 = (string)value;
							break;
						case "User9":
							this.str().User9 = (string)value;
							break;
						case "User10":
							this.str().User10 = (string)value;
							break;
						case "User11":
							this.str().User11 = (string)value;
							break;
						case "User12":
							this.str().User12 = (string)value;
							break;
						case "UserInt1":
							// Parsed with Convert.ToInt32; "abc" throws FormatException and
							// "3000000000" throws OverflowException.
							this.str().UserInt1 = (string)value;
							break;
						case "UserInt2":
							this.str().UserInt2 = (string)value;
							break;
						case "UserInt3":
							this.str().UserInt3 = (string)value;
							break;
						case "UserInt4":
							this.str().UserInt4 = (string)value;
							break;
						case "UserInt5":
							this.str().UserInt5 = (string)value;
							break;
						case "UserInt6":
							this.str().UserInt6 = (string)value;
							break;
						case "UserInt7":
							this.str().UserInt7 = (string)value;
							break;
						case "UserInt8":
							this.str().UserInt8 = (string)value;
							break;
						case "UserInt9":
							this.str().UserInt9 = (string)value;
							break;
						case "UserInt10":
							this.str().UserInt10 = (string)value;
							break;
						case "UserInt11":
							this.str().UserInt11 = (string)value;
							break;
						case "UserInt12":
							this.str().UserInt12 = (string)value;
							break;
						case "UserBool1":
							// Parsed with Convert.ToBoolean, which takes "True" or "False" in any
							// letter case; "1" or "yes" throws FormatException.
							this.str().UserBool1 = (string)value;
							break;
						case "UserBool2":
							this.str().UserBool2 = (string)value;
							break;
						case "UserBool3":
							this.str().UserBool3 = (string)value;
							break;
						case "UserBool4":
							this.str().UserBool4 = (string)value;
							break;
						case "UserBool5":
							this.str().UserBool5 = (string)value;
							break;
						case "UserBool6":
							this.str().UserBool6 = (string)value;
							break;
						case "UserBool7":
							this.str().UserBool7 = (string)value;
							break;
						case "UserBool8":
							this.str().UserBool8 = (string)value;
							break;
						case "UserBool9":
							this.str().UserBool9 = (string)value;
							break;
						case "UserBool10":
							this.str().UserBool10 = (string)value;
							break;
						case "UserBool11":
							this.str().UserBool11 = (string)value;
							break;
						case "UserBool12":
							this.str().UserBool12 = (string)value;
							break;
						case "FKDrawings":
							// A GUID string for the key is parsed and then assigned through
							// FKDrawings, so the cache reset and both notifications still happen
							// on a change.
							this.str().FKDrawings = (string)value;
							break;
						case "FKCables":
							this.str().FKCables = (string)value;
							break;
						case "FKSystems":
							this.str().FKSystems = (string)value;
							break;
						case "FKBOMMaster":
							this.str().FKBOMMaster = (string)value;
							break;
						case "FKWorkOrder":
							this.str().FKWorkOrder = (string)value;
							break;
						case "FKCircuits":
							this.str().FKCircuits = (string)value;
							break;
						case "CreatedBy":
							this.str().CreatedBy = (string)value;
							break;
						case "ModifiedBy":
							this.str().ModifiedBy = (string)value;
							break;
					}
				}
				else
				{
					// Typed route for a non-null, non-string value: only Guid, DateTime, Int32 and
					// Boolean columns have cases, so a non-string value for a text column such as
					// Item matches no case and nothing happens.
					switch (name)
					{
						case "TodoGUID":
							// The value is assigned only when its runtime type matches exactly; a
							// boxed long or a DateTimeOffset is not stored.
							if (value == null || value is System.Guid)
								this.TodoGUID = (System.Guid?)value;
							// Raised whether or not the value was stored, and in addition to any
							// notification the property setter already raised, so a listener can
							// see this name twice for one call or once for a call that changed
							// nothing.
							OnPropertyChanged("TodoGUID");
							break;
						case "ExpectedCompletionDate":
							// A DateTime value is stored unchanged; only exact DateTime matches,
							// so a string date never reaches this branch.
							if (value == null || value is System.DateTime)
								this.ExpectedCompletionDate = (System.DateTime?)value;
							OnPropertyChanged("ExpectedCompletionDate");
							break;
						case "CompletedDate":
							if (value == null || value is System.DateTime)
								this.CompletedDate = (System.DateTime?)value;
							OnPropertyChanged("CompletedDate");
							break;
						case "ProjectID":
							// Assigning through ProjectID, not the raw column, keeps the
							// ProjectInfo cache reset and its notifications.
							if (value == null || value is System.Guid)
								this.ProjectID = (System.Guid?)value;
							OnPropertyChanged("ProjectID");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
						case "UserInt1":
							// Example: SetProperty("UserInt1", 5) stores 5, while
							// SetProperty("UserInt1", 5L) stores nothing because a long is not an
							// Int32, yet this notification still fires.
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged("UserInt1");
							break;
						case "UserInt2":
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged("UserInt2");
							break;
						case "UserInt3":
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged("UserInt3");
							break;
						case "UserInt4":
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged("UserInt4");
							break;
						case "UserInt5":
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged("UserInt5");
							break;
						case "UserInt6":
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged("UserInt6");
							break;
						case "UserInt7":
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged("UserInt7");
							break;
						case "UserInt8":
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged("UserInt8");
							break;
						case "UserInt9":
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged("UserInt9");
							break;
						case "UserInt10":
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged("UserInt10");
							break;
						case "UserInt11":
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged("UserInt11");
							break;
						case "UserInt12":
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged("UserInt12");
							break;
						case "UserBool1":
							// A boxed bool is stored directly; any other non-string type leaves
							// UserBool1 unchanged apart from the notification below.
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged("UserBool1");
							break;
						case "UserBool2":
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged("UserBool2");
							break;
						case "UserBool3":
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged("UserBool3");
							break;
						case "UserBool4":
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged("UserBool4");
							break;
						case "UserBool5":
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged("UserBool5");
							break;
						case "UserBool6":
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged("UserBool6");
							break;
						case "UserBool7":
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged("UserBool7");
							break;
						case "UserBool8":
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged("UserBool8");
							break;
						case "UserBool9":
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged("UserBool9");
							break;
						case "UserBool10":
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged("UserBool10");
							break;
						case "UserBool11":
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged("UserBool11");
							break;
						case "UserBool12":
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged("UserBool12");
							break;
						case "FKDrawings":
							// Assigning through the FKDrawings property keeps the cached Drawings
							// reset and its two notifications, followed by one more notification
							// from the line below.
							if (value == null || value is System.Guid)
								this.FKDrawings = (System.Guid?)value;
							OnPropertyChanged("FKDrawings");
							break;
						case "FKCables":
							if (value == null || value is System.Guid)
								this.FKCables = (System.Guid?)value;
							OnPropertyChanged("FKCables");
							break;
						case "FKSystems":
							if (value == null || value is System.Guid)
								this.FKSystems = (System.Guid?)value;
							OnPropertyChanged("FKSystems");
							break;
						case "FKBOMMaster":
							if (value == null || value is System.Guid)
								this.FKBOMMaster = (System.Guid?)value;
							OnPropertyChanged("FKBOMMaster");
							break;
						case "FKWorkOrder":
							if (value == null || value is System.Guid)
								this.FKWorkOrder = (System.Guid?)value;
							OnPropertyChanged("FKWorkOrder");
							break;
						case "FKCircuits":
							if (value == null || value is System.Guid)
								this.FKCircuits = (System.Guid?)value;
							OnPropertyChanged("FKCircuits");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a metadata property but is a column of this entity's data is
				// written through SetColumn as given, with no type check, length check or
				// notification from this code.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither a property nor a column: the message carries the offending name so the
				// caller can see which key failed.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Returns the string view of this entity, creating it on first use and caching it in
		/// esstrings for later calls.
		/// </summary>
		public esStrings str()
		{
			// The field is not serialized, so after deserialization it starts null and a new view
			// is created here on the next call.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}

		/// <summary>
		/// Text view over the typed properties: getters turn null into an empty string and format
		/// values with Convert.ToString, setters turn null or empty into null and parse anything
		/// else into the column's type before calling the entity's own setter.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the entity; the view stores no values of its own, so reads
			/// always reflect the entity's current state.
			/// </summary>
			public esStrings(esTodoList entity)
			{
				this.entity = entity;
			}
			
	
			public System.String TodoGUID
			{
				get
				{
					System.Guid? data = entity.TodoGUID;
					// Formats a Guid in its default hyphenated form, which new Guid(string) in the
					// setter can parse back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty and null both clear the key; any other text goes to new Guid(string),
					// which throws FormatException for text that is not a GUID.
					if(value == null || value.Length == 0) 
						entity.TodoGUID = null;
					else entity.TodoGUID = new System.Guid(value);
				}
			}
			
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					// For text columns the Convert.ToString call returns the same string, so only
					// the null-to-empty mapping has an effect.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Writing "" stores null, so reading it back through this view gives "" while
					// the typed Item property gives null.
					if(value == null || value.Length == 0) 
						entity.Item = null;
					else entity.Item = System.Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Description = null;
					else entity.Description = System.Convert.ToString(value);
				}
			}
			
			public System.String AssignedTo
			{
				get
				{
					System.String data = entity.AssignedTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.AssignedTo = null;
					else entity.AssignedTo = System.Convert.ToString(value);
				}
			}
			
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
					else entity.Status = System.Convert.ToString(value);
				}
			}
			
			public System.String ExpectedCompletionDate
			{
				get
				{
					System.DateTime? data = entity.ExpectedCompletionDate;
					// A date is formatted with the current culture, so the text form of a date
					// depends on the thread's culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToDateTime in the current culture, so a string written
					// under one culture may fail or parse differently under another.
					if(value == null || value.Length == 0) 
						entity.ExpectedCompletionDate = null;
					else entity.ExpectedCompletionDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CompletedDate
			{
				get
				{
					System.DateTime? data = entity.CompletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CompletedDate = null;
					else entity.CompletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A non-empty value is parsed into a Guid and assigned through ProjectID,
					// which also drops the cached ProjectInfo when the key changes.
					if(value == null || value.Length == 0) 
						entity.ProjectID = null;
					else entity.ProjectID = new System.Guid(value);
				}
			}
			
			public System.String Priority
			{
				get
				{
					System.String data = entity.Priority;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Priority = null;
					else entity.Priority = System.Convert.ToString(value);
				}
			}
			
			public System.String RelatedProjectObject
			{
				get
				{
					System.String data = entity.RelatedProjectObject;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RelatedProjectObject = null;
					else entity.RelatedProjectObject = System.Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Same culture-dependent date formatting as ExpectedCompletionDate.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else entity.RepGUID = new System.Guid(value);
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
					if(value == null || value.Length == 0) 
						entity.User5 = null;
					else entity.User5 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User6 = null;
					else entity.User6 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User7 = null;
					else entity.User7 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User8 = null;
					else entity.User8 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User9 = null;
					else entity.User9 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User10 = null;
					else entity.User10 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User11 = null;
					else entity.User11 = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.User12 = null;
					else entity.User12 = System.Convert.ToString(value);
				}
			}
			
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					// An integer is formatted with Convert.ToString, e.g. 42 gives "42" and null
					// gives "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Whitespace-only text is not treated as empty; it reaches Convert.ToInt32 and
					// throws FormatException.
					if(value == null || value.Length == 0) 
						entity.UserInt1 = null;
					else entity.UserInt1 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt2 = null;
					else entity.UserInt2 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt3 = null;
					else entity.UserInt3 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt4 = null;
					else entity.UserInt4 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt5 = null;
					else entity.UserInt5 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt6 = null;
					else entity.UserInt6 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt7 = null;
					else entity.UserInt7 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt8 = null;
					else entity.UserInt8 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt9 = null;
					else entity.UserInt9 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt10 = null;
					else entity.UserInt10 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt11 = null;
					else entity.UserInt11 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt12 = null;
					else entity.UserInt12 = Convert.ToInt32(value);
				}
			}
			
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					// A flag reads back as "True", "False", or "" for null, and those forms parse
					// back through the setter below.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "true" and "FALSE" parse, because the Boolean parse ignores case; other text
					// throws FormatException.
					if(value == null || value.Length == 0) 
						entity.UserBool1 = null;
					else entity.UserBool1 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool2 = null;
					else entity.UserBool2 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool3 = null;
					else entity.UserBool3 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool4 = null;
					else entity.UserBool4 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool5 = null;
					else entity.UserBool5 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool6 = null;
					else entity.UserBool6 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool7 = null;
					else entity.UserBool7 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool8 = null;
					else entity.UserBool8 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool9 = null;
					else entity.UserBool9 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool10 = null;
					else entity.UserBool10 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool11 = null;
					else entity.UserBool11 = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool12 = null;
					else entity.UserBool12 = Convert.ToBoolean(value);
				}
			}
			
			public System.String FKDrawings
			{
				get
				{
					System.Guid? data = entity.FKDrawings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKDrawings, so the cached Drawings
					// object is dropped when the key changes.
					if(value == null || value.Length == 0) 
						entity.FKDrawings = null;
					else entity.FKDrawings = new System.Guid(value);
				}
			}
			
			public System.String FKCables
			{
				get
				{
					System.Guid? data = entity.FKCables;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKCables, which resets the cached
					// Cables object on a change.
					if(value == null || value.Length == 0) 
						entity.FKCables = null;
					else entity.FKCables = new System.Guid(value);
				}
			}
			
			public System.String FKSystems
			{
				get
				{
					System.Guid? data = entity.FKSystems;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKSystems, which resets the cached
					// Systems object on a change.
					if(value == null || value.Length == 0) 
						entity.FKSystems = null;
					else entity.FKSystems = new System.Guid(value);
				}
			}
			
			public System.String FKBOMMaster
			{
				get
				{
					System.Guid? data = entity.FKBOMMaster;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKBOMMaster, which resets the cached
					// BOMMaster object on a change.
					if(value == null || value.Length == 0) 
						entity.FKBOMMaster = null;
					else entity.FKBOMMaster = new System.Guid(value);
				}
			}
			
			public System.String FKWorkOrder
			{
				get
				{
					System.Guid? data = entity.FKWorkOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKWorkOrder, which resets the cached
					// WorkOrder object on a change.
					if(value == null || value.Length == 0) 
						entity.FKWorkOrder = null;
					else entity.FKWorkOrder = new System.Guid(value);
				}
			}
			
			public System.String FKCircuits
			{
				get
				{
					System.Guid? data = entity.FKCircuits;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed into a Guid and assigned through FKCircuits, which resets the cached
					// Circuits object on a change.
					if(value == null || value.Length == 0) 
						entity.FKCircuits = null;
					else entity.FKCircuits = new System.Guid(value);
				}
			}
			
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null; other text passes to CreatedBy and its metadata
					// length check.
					if(value == null || value.Length == 0) 
						entity.CreatedBy = null;
					else entity.CreatedBy = System.Convert.ToString(value);
				}
			}
			
			public System.String ModifiedBy
			{
				get
				{
					System.String data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null; other text passes to ModifiedBy and its metadata
					// length check.
					if(value == null || value.Length == 0) 
						entity.ModifiedBy = null;
					else entity.ModifiedBy = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; it is set once in the constructor.
			/// </summary>
			private esTodoList entity;
		}

		/// <summary>
		/// Excluded from binary serialization, so str() rebuilds the view after an entity is
		/// deserialized.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return TodoListMetadata.Meta();
			}
		}
		
		#region Dynamic Query
		public TodoListQuery Query
        {
            get
            {
                if (query == null)
                {
                    query = new TodoListQuery();
                    // New queries are wired before they are returned, so loading through this
                    // property feeds results back to this entity.
                    this.InitQuery(query);
                }
                return query;
            }
        }

        /// <summary>
        /// Makes the caller's query this entity's stored query, wires it, then runs it; because the
        /// field is no longer null, Query returns that same object, so the caller's filters are
        /// what run.
        /// </summary>
        public bool Load(TodoListQuery query)
        {
			this.query = query;
			// Overwrites the query's load callback, so a query passed here from elsewhere reports
			// to this entity from now on.
			this.InitQuery(this.query);
            return this.Query.Load();
		}
		
        /// <summary>
        /// Connects a query to this entity: its load callback is pointed at OnQueryLoaded, and it
        /// receives this entity's connection only if it has none of its own.
        /// </summary>
        protected void InitQuery(TodoListQuery query)
        {  
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already carries a connection keeps it, so it can load from a different
			// connection than the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// The stored query is left out of data contract serialization, so it is null after
		/// deserialization and Query creates a new one on next access.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private TodoListQuery query;
		#endregion
		#endregion
	}
}
