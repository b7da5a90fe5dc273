/*
 * Maps one work-order detail row onto a base entity whose typed getters and setters keep each
 * column under its name, so every property here reads and writes that shared column store rather
 * than a field of its own. Loading starts at LoadByPrimaryKey and goes either to a
 * WorkOrderDetailQuery filtered on WorkDetGUID or to a stored procedure, depending on the SQL
 * access type, and both paths fill this same entity. The typed setters check string lengths
 * against the column metadata and raise change notifications only when the base setter returns
 * true. The nested esStrings view and SetProperty let callers set columns from text or loosely
 * typed objects, converting them into the typed properties. Queries passed to Load are bound to
 * this entity's load callback and connection before they run.
 */
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Both binary and data contract serialization are declared, so members marked NonSerialized or
	/// IgnoreDataMember further down are left out of one or the other.
	/// </summary>
	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public abstract class esWorkOrderDetail : EntityBase
	{
		/// <summary>
		/// Does no work of its own; the column store starts in whatever state the EntityBase
		/// constructor leaves it.
		/// </summary>
		public esWorkOrderDetail()
		{
		}
		
		/// <summary>
		/// Chooses the load path from the access type set on this entity's connection. DynamicSQL
		/// builds a query, and every other value of esSqlAccessType falls through to the stored
		/// procedure path. The bool returned is the one produced by the underlying Load call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid workDetGUID)
		{
			// The connection is read at call time, so changing its access type between calls
			// switches the path used on the next load.
			if(base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workDetGUID);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's sqlAccessType replaces the connection setting; passing
		/// DynamicSQL forces a query even when the connection is set for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid workDetGUID)
		{
			// Only DynamicSQL selects the query path here too; any other value, whatever it is,
			// runs the stored procedure.
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workDetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workDetGUID);
		}
		
		/// <summary>
		/// Builds a fresh query with a single equality filter on WorkDetGUID and hands it to
		/// Load(WorkOrderDetailQuery), which stores it on this entity, binds it and runs it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid workDetGUID)
		{
			// A new query is made on each call, so filters left on an earlier query from the Query
			// property do not leak into a key lookup.
			WorkOrderDetailQuery query = new WorkOrderDetailQuery();
			// The == on the query column produces a filter condition that Where attaches to the
			// query; no in-memory comparison happens here.
			query.Where(query.WorkDetGUID == workDetGUID);
				return Load(query);
		}
		
		/// <summary>
		/// Runs the stored procedure named by es.spLoadByPrimaryKey and passes the key as its only
		/// parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid workDetGUID)
		{
			// A new parameter collection per call, so nothing carries over from an earlier lookup.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter is added under the name WorkDetGUID with the Guid as its value.
			parms.Add("WorkDetGUID",workDetGUID);
			// Calls base.Load directly, so on this path no WorkOrderDetailQuery is created, stored
			// in the query field or bound through InitQuery.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// EmitDefaultValue=false, which every property below also carries, leaves a member out of
		/// data contract output when its value is null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? WorkDetGUID
		{
			get
			{
				// Each property passes its column name to the base store as a string, so renaming
				// a property does not change the column it reads or writes.
				return base.GetSystemGuid("WorkDetGUID");
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true; when it returns
				// false, listeners hear nothing.
				if(base.SetSystemGuid("WorkDetGUID", value))
				{
					// The event carries the property name, which for this column is also the
					// stored column name.
					OnPropertyChanged("WorkDetGUID");
				}
			}
		}
		
		/// <summary>
		/// Text column with a length limit taken from the metadata.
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
				// The limit is read from Meta on every set, and a value even one character over it
				// throws before anything is stored. With a limit of 50, a 51-character value fails
				// with the message "[Item] data exceeds 50 characters". A null value skips the
				// check and goes straight to SetSystemString.
				if ( value != null && value.Length > Meta.Columns["Item"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Item", Meta.Columns["Item"].CharacterMaxLength));
				// Only a value that passed the length check reaches the store, so an exception
				// leaves the previous Item in place.
				if(base.SetSystemString("Item", value))
				{
					OnPropertyChanged("Item");
				}
			}
		}
		
		/// <summary>
		/// Length-checked text column like Item.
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
				// Checked against the Description column's own limit; an empty string has length 0
				// and passes it.
				if ( value != null && value.Length > Meta.Columns["Description"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns["Description"].CharacterMaxLength));
				if(base.SetSystemString("Description", value))
				{
					OnPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// CableID, SysNameID and CktID are nullable Guid columns; this class applies no checks to
		/// them beyond what SetSystemGuid does.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CableID
		{
			get
			{
				return base.GetSystemGuid("CableID");
			}
			
			set
			{
				// Same notify-on-true pattern as WorkDetGUID.
				if(base.SetSystemGuid("CableID", value))
				{
					OnPropertyChanged("CableID");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? SysNameID
		{
			get
			{
				// Read under the column name SysNameID.
				return base.GetSystemGuid("SysNameID");
			}
			
			set
			{
				if(base.SetSystemGuid("SysNameID", value))
				{
					OnPropertyChanged("SysNameID");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CktID
		{
			get
			{
				// Read under the column name CktID.
				return base.GetSystemGuid("CktID");
			}
			
			set
			{
				if(base.SetSystemGuid("CktID", value))
				{
					OnPropertyChanged("CktID");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to a WorkOrder row.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? FKWorkOrder
		{
			get
			{
				// Stored under the column name FK_WorkOrder, which differs from the property name;
				// SetProperty and esStrings use the property name FKWorkOrder instead.
				return base.GetSystemGuid("FK_WorkOrder");
			}
			
			set
			{
				// Only when the base setter returns true is the cached parent dropped, so setting
				// the key to the value it already holds keeps the cache.
				if(base.SetSystemGuid("FK_WorkOrder", value))
				{
					// Clearing _UpToWorkOrderByFKWorkOrder stops this entity from holding on to
					// the WorkOrder of the old key.
					this._UpToWorkOrderByFKWorkOrder = null;
					// Listeners bound to the relation are told before FKWorkOrder itself, so by
					// the time the key notification arrives the cached parent is already null.
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
					OnPropertyChanged("FKWorkOrder");
				}
			}
		}
		
		/// <summary>
		/// CreatedOn and ModifiedOn are plain nullable DateTime columns; nothing in this class sets
		/// them by itself.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				// Returns null when the base store gives no date, which esStrings turns into an
				// empty string.
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				// Read under the column name ModifiedOn.
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		/// <summary>
		/// User5 through User12 repeat the Item pattern, each checked against its own column's
		/// CharacterMaxLength, so each may have a different limit.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				// Read under the column name User5.
				return base.GetSystemString("User5");
			}
			
			set
			{
				// Throws ArgumentOutOfRangeException with the User5 column name and limit in the
				// message.
				if ( value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
				if(base.SetSystemString("User5", value))
				{
					OnPropertyChanged("User5");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
				if(base.SetSystemString("User6", value))
				{
					OnPropertyChanged("User6");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
				if(base.SetSystemString("User7", value))
				{
					OnPropertyChanged("User7");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
				if(base.SetSystemString("User8", value))
				{
					OnPropertyChanged("User8");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
				if(base.SetSystemString("User9", value))
				{
					OnPropertyChanged("User9");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
				if(base.SetSystemString("User10", value))
				{
					OnPropertyChanged("User10");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
				if(base.SetSystemString("User11", value))
				{
					OnPropertyChanged("User11");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if ( value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
				if(base.SetSystemString("User12", value))
				{
					OnPropertyChanged("User12");
				}
			}
		}
		
		/// <summary>
		/// UserInt1 through UserInt12 are nullable Int32 columns with no range checks in this
		/// class; null is passed to the store as given.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt1
		{
			get
			{
				// Read under the column name UserInt1.
				return base.GetSystemInt32("UserInt1");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt1", value))
				{
					OnPropertyChanged("UserInt1");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt2");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt3");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt4");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt5");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt6");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt7");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt8");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt9");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt10");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt11");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserInt12");
				}
			}
		}
		
		/// <summary>
		/// UserBool1 through UserBool12 are nullable, so each holds true, false or null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool1
		{
			get
			{
				// Read under the column name UserBool1.
				return base.GetSystemBoolean("UserBool1");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool1", value))
				{
					OnPropertyChanged("UserBool1");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool2");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool3");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool4");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool5");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool6");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool7");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool8");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool9");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool10");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool11");
				}
			}
		}
		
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
				{
					OnPropertyChanged("UserBool12");
				}
			}
		}
		
		/// <summary>
		/// Binary column with no length check, unlike the string columns. It can only be set
		/// through SetProperty with a non-null byte array, because esStrings has no Image member
		/// and a null value there takes the string branch, which has no Image case.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Byte[] Image
		{
			get
			{
				// Read under the column name Image.
				return base.GetSystemByteArray("Image");
			}
			
			set
			{
				if(base.SetSystemByteArray("Image", value))
				{
					OnPropertyChanged("Image");
				}
			}
		}
		
		/// <summary>
		/// EstimatedHours and ActualHours are nullable decimals with no sign or scale checks here;
		/// a value of -1.5 is passed to the store as given.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Decimal? EstimatedHours
		{
			get
			{
				// Read under the column name EstimatedHours.
				return base.GetSystemDecimal("EstimatedHours");
			}
			
			set
			{
				if(base.SetSystemDecimal("EstimatedHours", value))
				{
					OnPropertyChanged("EstimatedHours");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Decimal? ActualHours
		{
			get
			{
				// Read under the column name ActualHours.
				return base.GetSystemDecimal("ActualHours");
			}
			
			set
			{
				if(base.SetSystemDecimal("ActualHours", value))
				{
					OnPropertyChanged("ActualHours");
				}
			}
		}
		
		/// <summary>
		/// Length-checked text column like Item.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Technician
		{
			get
			{
				return base.GetSystemString("Technician");
			}
			
			set
			{
				// Checked against the Technician column's limit before anything is stored.
				if ( value != null && value.Length > Meta.Columns["Technician"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Technician", Meta.Columns["Technician"].CharacterMaxLength));
				if(base.SetSystemString("Technician", value))
				{
					OnPropertyChanged("Technician");
				}
			}
		}
		
		/// <summary>
		/// Length-checked text column like Item.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String Narrative
		{
			get
			{
				return base.GetSystemString("Narrative");
			}
			
			set
			{
				// Checked against the Narrative column's own limit; null skips the check.
				if ( value != null && value.Length > Meta.Columns["Narrative"].CharacterMaxLength )
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Narrative", Meta.Columns["Narrative"].CharacterMaxLength));
				if(base.SetSystemString("Narrative", value))
				{
					OnPropertyChanged("Narrative");
				}
			}
		}
		
		
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in key enumeration order. If one entry
		/// throws, entries applied before it stay applied. The foreach casts every key to string,
		/// so a non-string key raises InvalidCastException.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Reads values[propertyName] per key, so a key whose value is null is treated as a
			// request to clear that column.
			foreach (string propertyName in values.Keys)
			{
				// All validation and conversion happen inside SetProperty.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Looks name up first among the mapped properties, then among extra columns held by the
		/// base, and throws otherwise. For a mapped name, null and string values go through the
		/// esStrings conversion, while other values reach the typed property only when their
		/// runtime type matches. A name with no case in the chosen switch has no effect.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName matches property names, so "FKWorkOrder" is found here but the
			// column name "FK_WorkOrder" is not.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null is routed here as well. SetProperty("UserInt1", null) becomes
				// str().UserInt1 = null, which stores null, and the string "42" is parsed to 42.
				if (value == null || value is System.String)
				{
					// Every mapped property except Image has a case, so text can set any column
					// except the binary one.
					switch (name)
					{
						// Each case forwards to esStrings, which parses the text; a string that
						// cannot be parsed, such as "abc" for UserInt1, throws a FormatException
						// from the conversion.
						case "WorkDetGUID": this.str().WorkDetGUID = (string)value; break;
						case "Item": this.str().Item = (string)value; break;
						case "Description": this.str().Description = (string)value; break;
						case "CableID": this.str().CableID = (string)value; break;
						case "SysNameID": this.str().SysNameID = (string)value; break;
						case "CktID": this.str().CktID = (string)value; break;
						case "FKWorkOrder": this.str().FKWorkOrder = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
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
						case "EstimatedHours": this.str().EstimatedHours = (string)value; break;
						case "ActualHours": this.str().ActualHours = (string)value; break;
						case "Technician": this.str().Technician = (string)value; break;
						case "Narrative": this.str().Narrative = (string)value; break;
					}
				}
				else
				{
					// Handles non-null values that are not strings. String columns such as Item
					// have no case here, so a non-string value for them is not stored. A value of
					// another type, such as an Int64 for UserInt1, is not converted and is not
					// assigned.
					switch (name)
					{
						case "WorkDetGUID":
							// The type test compares the exact boxed type, so a boxed Guid passes
							// and the cast to Guid? unboxes it.
							if (value == null || value is System.Guid)
								this.WorkDetGUID = (System.Guid?)value;
								OnPropertyChanged("WorkDetGUID");
							break;
							
						case "CableID":
							if (value == null || value is System.Guid)
								this.CableID = (System.Guid?)value;
								OnPropertyChanged("CableID");
							break;
							
						case "SysNameID":
							if (value == null || value is System.Guid)
								this.SysNameID = (System.Guid?)value;
								OnPropertyChanged("SysNameID");
							break;
							
						case "CktID":
							if (value == null || value is System.Guid)
								this.CktID = (System.Guid?)value;
								OnPropertyChanged("CktID");
							break;
							
						case "FKWorkOrder":
							if (value == null || value is System.Guid)
								this.FKWorkOrder = (System.Guid?)value;
								OnPropertyChanged("FKWorkOrder");
							break;
							
						case "CreatedOn":
							// A boxed DateTime passes; a DateTimeOffset does not.
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
								OnPropertyChanged("CreatedOn");
							break;
							
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
								OnPropertyChanged("ModifiedOn");
							break;
							
						case "UserInt1":
							// Only a boxed Int32 passes; an Int16 or Int64 with the same numeric
							// value does not.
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
							// Only a boxed Boolean passes; the integers 0 and 1 do not.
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
							
						case "Image":
							// The only way Image is assigned through SetProperty.
							if (value == null || value is System.Byte[])
								this.Image = (System.Byte[])value;
								OnPropertyChanged("Image");
							break;
							
						case "EstimatedHours":
							// Only a boxed Decimal passes; a double such as 1.5 does not.
							if (value == null || value is System.Decimal)
								this.EstimatedHours = (System.Decimal?)value;
								OnPropertyChanged("EstimatedHours");
							break;
							
						case "ActualHours":
							if (value == null || value is System.Decimal)
								this.ActualHours = (System.Decimal?)value;
								OnPropertyChanged("ActualHours");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Names that are not mapped properties but are present in the base column set are
				// stored as given, without conversion or length checks.
				base.SetColumn(name, value);
			}
			else
			{
				// An unknown name throws with the name in the message, for example "SetProperty
				// Error: 'Foo' not found".
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to WorkOrder by FK_WorkOrder
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal WorkOrder _UpToWorkOrderByFKWorkOrder;
		
		#region String Properties
		
		/// <summary>
		/// Left out of binary serialization, so a deserialized entity starts with no string view
		/// and str() makes a new one on first use.
		/// </summary>
		[System.NonSerialized]
		private esWorkOrderDetail.esStrings esstrings;
		
		/// <summary>
		/// Returns one esStrings per entity, created lazily. The view keeps no values of its own
		/// and reads and writes straight through to this entity's properties.
		/// </summary>
		public esWorkOrderDetail.esStrings str()
		{
			// Only the first call creates the view; later calls return the same object.
			if (esstrings == null)
			{
				esstrings = new esWorkOrderDetail.esStrings(this);
			}
			return esstrings;
		}
		
		

		/// <summary>
		/// String mirror of the columns. Getters turn null into an empty string and format other
		/// values with ToString. Setters turn null or empty text into null and parse anything else
		/// into the column type before calling the typed setter, so length checks and change
		/// notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// The entity is fixed here and every member dereferences it, so a null entity makes
			/// each access throw NullReferenceException.
			/// </summary>
			public esStrings(esWorkOrderDetail entity)
			{
				this.entity = entity;
			}
			
		
			public System.String WorkDetGUID
			{
				get
				{
					System.Guid? data = entity.WorkDetGUID;
					// A Guid prints as 32 hex digits in hyphenated groups, and null prints as an
					// empty string.
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// new Guid accepts the hyphenated form the getter produces, so reading and
					// then writing the same text gives back the same key; text that is not a Guid
					// throws FormatException.
					if (value == null || value.Length == 0)
						entity.WorkDetGUID = null;
					else
						entity.WorkDetGUID = new System.Guid(value);
				}
			}
			
		
			/// <summary>
			/// For text columns the conversion changes nothing, except that an empty string is
			/// stored as null, so "" and null both read back as an empty string.
			/// </summary>
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Any non-empty value is passed on, and the typed Item setter then applies the
					// length limit.
					if (value == null || value.Length == 0)
						entity.Item = null;
					else
						entity.Item = System.Convert.ToString(value);
				}
			}
			
		
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
			
		
			/// <summary>
			/// Parsed like WorkDetGUID.
			/// </summary>
			public System.String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CableID = null;
					else
						entity.CableID = new System.Guid(value);
				}
			}
			
		
			/// <summary>
			/// Parsed like WorkDetGUID.
			/// </summary>
			public System.String SysNameID
			{
				get
				{
					System.Guid? data = entity.SysNameID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.SysNameID = null;
					else
						entity.SysNameID = new System.Guid(value);
				}
			}
			
		
			/// <summary>
			/// Parsed like WorkDetGUID.
			/// </summary>
			public System.String CktID
			{
				get
				{
					System.Guid? data = entity.CktID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CktID = null;
					else
						entity.CktID = new System.Guid(value);
				}
			}
			
		
			/// <summary>
			/// Sets through FKWorkOrder's typed setter, so the cached parent WorkOrder is dropped
			/// here as well.
			/// </summary>
			public System.String FKWorkOrder
			{
				get
				{
					System.Guid? data = entity.FKWorkOrder;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.FKWorkOrder = null;
					else
						entity.FKWorkOrder = new System.Guid(value);
				}
			}
			
		
			/// <summary>
			/// Both directions use the current culture: ToString formats with it and
			/// Convert.ToDateTime parses with it. Text written under one culture may therefore read
			/// differently under another, for example a day-first date read on a month-first
			/// system.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			
		
			/// <summary>
			/// Same culture-dependent formatting and parsing as CreatedOn.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : data.ToString();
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
			/// User5 to User12 behave like Item, so an over-long value still reaches the typed
			/// setter and throws ArgumentOutOfRangeException.
			/// </summary>
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User9 = null;
					else
						entity.User9 = System.Convert.ToString(value);
				}
			}
			
		
			/// <summary>
			/// Same pass-through as Item.
			/// </summary>
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
			/// Convert.ToInt32 parses with the current culture. "12" gives 12 and "" gives null,
			/// "1.5" throws FormatException, and "3000000000" throws OverflowException because it
			/// exceeds Int32.MaxValue.
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = System.Convert.ToInt32(value);
				}
			}
			
		
			/// <summary>
			/// Parsed like UserInt1.
			/// </summary>
			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
			/// Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
			/// whitespace allowed; "1" or "yes" throws FormatException. The getter yields "True" or
			/// "False", so values read here can be written back.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = System.Convert.ToBoolean(value);
				}
			}
			
		
			/// <summary>
			/// Parsed like UserBool1.
			/// </summary>
			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool11 = null;
					else
						entity.UserBool11 = System.Convert.ToBoolean(value);
				}
			}
			
		
			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? System.String.Empty : data.ToString();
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
			/// Convert.ToDecimal uses the current culture's decimal separator, so "1.5" parses as
			/// 1.5 under a point-decimal culture; the getter formats with that same culture.
			/// </summary>
			public System.String EstimatedHours
			{
				get
				{
					System.Decimal? data = entity.EstimatedHours;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.EstimatedHours = null;
					else
						entity.EstimatedHours = System.Convert.ToDecimal(value);
				}
			}
			
		
			/// <summary>
			/// Parsed and formatted like EstimatedHours.
			/// </summary>
			public System.String ActualHours
			{
				get
				{
					System.Decimal? data = entity.ActualHours;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ActualHours = null;
					else
						entity.ActualHours = System.Convert.ToDecimal(value);
				}
			}
			
		
			/// <summary>
			/// Same pass-through as Item; the length limit is enforced by the typed setter.
			/// </summary>
			public System.String Technician
			{
				get
				{
					System.String data = entity.Technician;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Technician = null;
					else
						entity.Technician = System.Convert.ToString(value);
				}
			}
			
		
			/// <summary>
			/// Same pass-through as Item.
			/// </summary>
			public System.String Narrative
			{
				get
				{
					System.String data = entity.Narrative;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Narrative = null;
					else
						entity.Narrative = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Assigned only in the constructor, so a view stays tied to one entity for its whole
			/// life.
			/// </summary>
			private esWorkOrderDetail entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Binds a query to this entity: its load callback becomes OnQueryLoaded, and a query
		/// without a connection of its own borrows this entity's. A query that already has a
		/// connection keeps it.
		/// </summary>
		protected void InitQuery(WorkOrderDetailQuery query)
		{
			// Set on every call, so a query passed to Load reports back to this entity even if it
			// was first built for another one.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Checking HasConnection first keeps a connection the caller set on the query.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Holds the query given to the last Load call or created by Query; IgnoreDataMember leaves
		/// it out of data contract serialization.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private WorkOrderDetailQuery query;
		#endregion
		
		/// <summary>
		/// The metadata behind the length checks and SetProperty's column lookup. It is fetched
		/// from WorkOrderDetailMetadata.Meta() on each access rather than held in a field here.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WorkOrderDetailMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Creates and binds a query the first time it is read, then returns that same instance
		/// until Load replaces it.
		/// </summary>
		public WorkOrderDetailQuery Query
		{
			get
			{
				// Only an empty field triggers creation, so filters added to the returned query
				// stay on it for later reads.
				if (this.query == null)
				{
					this.query = new WorkOrderDetailQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The field is assigned and bound before this.Query is read, so the getter returns the
		/// caller's query instead of creating a new one. The result is whatever that query's Load
		/// returns, and each call replaces the stored query.
		/// </summary>
		public bool Load(WorkOrderDetailQuery query)
		{
			// Replaces any earlier query, including one created lazily by the Query property.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
	}
}
