/*
 * Maps one row of the WorkOrder table onto an abstract EntitySpaces entity with nullable typed
 * properties. Each property reads and writes a named column through the EntityBase Get and Set
 * helpers and raises change notifications. Loading by primary key goes either through a
 * WorkOrderQuery filtered on WorkOrderGUID or through a stored procedure, chosen by the
 * connection's SqlAccessType or by an explicit argument. SetProperty and SetProperties accept
 * values by property name: strings go through the nested esStrings wrapper, which parses text into
 * each column's type, and other values go through a type-checked switch. The entity holds one
 * WorkOrderQuery at a time, created lazily by Query or replaced by Load, and InitQuery wires it to
 * this entity's load callback and connection before it is used.
 */
using System;
using System.Data;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrder' table
	/// </summary>

	[Serializable]
	[DataContract]
	abstract public class esWorkOrder : EntityBase							
	{
		/// <summary>
		/// Cached related Customers record for the FK_Customer column. The FKCustomer setter resets
		/// it to null whenever SetSystemGuid accepts a new key, so it is dropped along with the key
		/// it belonged to.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Customers _UpToCustomersByFKCustomer;

		/// <summary>
		/// Cached related ProjectInfo record for the FK_ProjectGUID column. The FKProjectGUID
		/// setter resets it to null on the same condition as the Customers cache above.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByFKProjectGUID;

		/// <summary>
		/// Does no work of its own. The class is abstract, so this runs only as part of a derived
		/// entity's construction, and every column value is read through the base Get helpers.
		/// </summary>
		public esWorkOrder()
		{
			
		}

		/// <summary>
		/// Picks the load path from the access type configured on this entity's connection.
		/// DynamicSQL builds a query, and every other enum value falls through to the stored
		/// procedure. Returns whatever the chosen loader returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid workOrderGUID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workOrderGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workOrderGUID);
		}

		/// <param name="sqlAccessType">An enum designating the access method to use, overriding the global default access method.</param>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid workOrderGUID)
		{
			// Same dispatch as the overload above, but driven by the argument instead of the
			// connection. One load can therefore use the stored procedure while the connection
			// default stays DynamicSQL, or the other way round.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workOrderGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workOrderGUID);
		}

		/// <summary>
		/// Builds a fresh query with a single equality condition on WorkOrderGUID and hands it to
		/// Load(WorkOrderQuery). That method makes it this entity's stored query and wires its
		/// callback and connection before running it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid workOrderGUID)
		{
			WorkOrderQuery query = new WorkOrderQuery();
			query.Where(query.WorkOrderGUID == workOrderGUID);
			// Calls this class's Load overload rather than a base one. After this call the Query
			// property returns this filtered query instead of building a new empty one.
			return Load(query);
		}

		/// <summary>
		/// Sends the key as one parameter named WorkOrderGUID, the same name as the property and
		/// column. The procedure name is read from es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid workOrderGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("WorkOrderGUID",workOrderGUID);
			// Goes straight to base.Load with the stored-procedure query type. Because the query
			// field is private to this class, this path leaves it exactly as it was.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties


		/// <summary>
		/// EmitDefaultValue=false leaves the member out of data-contract output when it is null.
		/// The property name drops the underscore of its column FK_ProjectGUID, which is why
		/// SetProperty looks names up by property name while the accessors here use the column
		/// name.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKProjectGUID
		{
			get
			{
				return base.GetSystemGuid("FK_ProjectGUID");
			}
			
			set
			{
				// The cache reset and both notifications happen only when SetSystemGuid returns
				// true. The extra notification under the UpTo name lets bindings on the related
				// project record refresh together with the key.
				if(base.SetSystemGuid("FK_ProjectGUID", value))
				{
					this._UpToProjectInfoByFKProjectGUID = null;
					this.OnPropertyChanged("UpToProjectInfoByFKProjectGUID");
					this.OnPropertyChanged("FKProjectGUID");
				}
			}
		}
		
		/// <summary>
		/// Column matched by both primary-key loaders. Unlike the two foreign keys it has no
		/// related-record cache to clear, so the setter raises only its own notification.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? WorkOrderGUID
		{
			get
			{
				return base.GetSystemGuid("WorkOrderGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("WorkOrderGUID", value))
				{
					OnPropertyChanged("WorkOrderGUID");
				}
			}
		}
		
		/// <summary>
		/// Nullable so the row can hold no order date. The esStrings wrapper shows a null date as
		/// an empty string and turns empty text back into null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? OrderDate
		{
			get
			{
				return base.GetSystemDateTime("OrderDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("OrderDate", value))
				{
					OnPropertyChanged("OrderDate");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CompletionDate
		{
			get
			{
				return base.GetSystemDateTime("CompletionDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("CompletionDate", value))
				{
					OnPropertyChanged("CompletionDate");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				// The limit is read from column metadata at run time and checked before anything
				// is stored, so an oversized value throws and the old value stays in place. If
				// CharacterMaxLength were 50, a 50-character string would be stored and a
				// 51-character one would throw. Null skips the check and goes straight to
				// SetSystemString.
				if(value != null && value.Length > Meta.Columns["Description"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns["Description"].CharacterMaxLength));

				if(base.SetSystemString("Description", value))
				{
					OnPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Same metadata-driven length guard as Description, but looked up under the AssignedTo
		/// column, so its limit can differ.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String AssignedTo
		{
			get
			{
				return base.GetSystemString("AssignedTo");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["AssignedTo"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AssignedTo", Meta.Columns["AssignedTo"].CharacterMaxLength));

				if(base.SetSystemString("AssignedTo", value))
				{
					OnPropertyChanged("AssignedTo");
				}
			}
		}
		
		/// <summary>
		/// Ordinary settable column. Nothing in this class fills it automatically, so a caller that
		/// wants a creation time must assign it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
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
		
		/// <summary>
		/// Like CreatedOn, never touched by the setters of other columns in this class. Changing a
		/// value here does not update it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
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
		/// User5 to User12 are free-text columns, each with the same length guard. Each limit is
		/// read separately from its own column's metadata, so two of them may accept different
		/// lengths.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				// The exception text names the column and its limit, for example [User5] data
				// exceeds 50 characters when that column's limit is 50.
				if(value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));

				if(base.SetSystemString("User5", value))
				{
					OnPropertyChanged("User5");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));

				if(base.SetSystemString("User6", value))
				{
					OnPropertyChanged("User6");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));

				if(base.SetSystemString("User7", value))
				{
					OnPropertyChanged("User7");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));

				if(base.SetSystemString("User8", value))
				{
					OnPropertyChanged("User8");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));

				if(base.SetSystemString("User9", value))
				{
					OnPropertyChanged("User9");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));

				if(base.SetSystemString("User10", value))
				{
					OnPropertyChanged("User10");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));

				if(base.SetSystemString("User11", value))
				{
					OnPropertyChanged("User11");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));

				if(base.SetSystemString("User12", value))
				{
					OnPropertyChanged("User12");
				}
			}
		}
		
		/// <summary>
		/// UserInt1 to UserInt12 are nullable Int32 columns with no range check beyond the type
		/// itself. SetProperty's typed path accepts only a boxed Int32 for them.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt1
		{
			get
			{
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt2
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt3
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt4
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt5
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt6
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt7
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt8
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt9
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt10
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt11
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt12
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
		/// UserBool1 to UserBool12 are nullable Boolean, so each has three states: true, false and
		/// null. The string wrapper shows these as True, False or an empty string.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool1
		{
			get
			{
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool2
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool3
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool4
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool5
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool6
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool7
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool8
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool9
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool10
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool11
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
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool12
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
		/// Free-text column with the same metadata-driven length guard as Description. Its limit is
		/// whatever the Narrative column declares.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Narrative
		{
			get
			{
				return base.GetSystemString("Narrative");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Narrative"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Narrative", Meta.Columns["Narrative"].CharacterMaxLength));

				if(base.SetSystemString("Narrative", value))
				{
					OnPropertyChanged("Narrative");
				}
			}
		}
		
		/// <summary>
		/// Decimal hours. The string wrapper formats and parses the value with the current culture,
		/// so 7.5 shows as 7,5 under a culture whose decimal separator is a comma.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? TotalHoursEstimated
		{
			get
			{
				return base.GetSystemDecimal("TotalHoursEstimated");
			}
			
			set
			{
				if(base.SetSystemDecimal("TotalHoursEstimated", value))
				{
					OnPropertyChanged("TotalHoursEstimated");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of TotalHoursEstimated. Nothing here derives one value from the
		/// other or keeps them in any relation.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? TotalHoursActual
		{
			get
			{
				return base.GetSystemDecimal("TotalHoursActual");
			}
			
			set
			{
				if(base.SetSystemDecimal("TotalHoursActual", value))
				{
					OnPropertyChanged("TotalHoursActual");
				}
			}
		}
		
		/// <summary>
		/// Backed by the column FK_Customer. Like FKProjectGUID, when SetSystemGuid returns true it
		/// resets the cached Customers record and raises notifications for both the relation and
		/// the key.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCustomer
		{
			get
			{
				return base.GetSystemGuid("FK_Customer");
			}
			
			set
			{
				if(base.SetSystemGuid("FK_Customer", value))
				{
					this._UpToCustomersByFKCustomer = null;
					this.OnPropertyChanged("UpToCustomersByFKCustomer");
					this.OnPropertyChanged("FKCustomer");
				}
			}
		}
		
		#endregion
		
		#region String Properties
		
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. An unknown
		/// name or unparsable value throws part-way and leaves earlier entries already applied.
		/// Every key must be a string because foreach casts each key, and a null dictionary throws
		/// before any assignment.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}			
		}
		
		/// <summary>
		/// Resolves name as a property name first, then as a raw column name, and throws if it is
		/// neither. For a known property, a null or string value goes to the esStrings wrapper for
		/// parsing, and any other value goes to a switch that assigns only when the boxed type
		/// matches exactly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null lands here too, so SetProperty(name, null) clears a column through the
				// wrapper, whose setters turn null or empty text into null. Text such as "42" for
				// UserInt1 is parsed into 42. Text that does not parse throws FormatException from
				// the wrapper.
				if (value == null || value is System.String)
				{
					switch (name)
					{			
						// Foreign-key names map to wrapper members of the same name. Those setters
						// build the Guid with new Guid(value) and then go through the typed
						// setter, so the related-record cache is reset as well.
						case "FKProjectGUID":			
							this.str().FKProjectGUID = (string)value; 
							break;						
						case "WorkOrderGUID":			
							this.str().WorkOrderGUID = (string)value; 
							break;						
						case "OrderDate":			
							this.str().OrderDate = (string)value; 
							break;						
						case "CompletionDate":			
							this.str().CompletionDate = (string)value; 
							break;						
						// String columns still pass through the wrapper, so an empty string is
						// stored as null and the entity setter's length guard still applies.
						case "Description":			
							this.str().Description = (string)value; 
							break;						
						case "AssignedTo":			
							this.str().AssignedTo = (string)value; 
							break;						
						case "CreatedOn":			
							this.str().CreatedOn = (string)value; 
							break;						
						case "ModifiedOn":			
							this.str().ModifiedOn = (string)value; 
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
						case "Narrative":			
							this.str().Narrative = (string)value; 
							break;						
						case "TotalHoursEstimated":			
							this.str().TotalHoursEstimated = (string)value; 
							break;						
						case "TotalHoursActual":			
							this.str().TotalHoursActual = (string)value; 
							break;						
						case "FKCustomer":			
							this.str().FKCustomer = (string)value; 
							break;						
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. Each case assigns only
					// when the value is exactly the property's type, so a boxed long 5 for
					// UserInt1 leaves the stored value unchanged. The text columns have no case
					// here, so a non-string value for Description or Narrative is ignored and
					// raises no notification.
					switch (name)
					{
						case "FKProjectGUID":
							if (value == null || value is System.Guid)
								this.FKProjectGUID = (System.Guid?)value;
							// Raised after the typed setter, which may already have notified, so
							// listeners can see FKProjectGUID reported twice for one assignment.
							// It is also raised when the type check failed and nothing was stored.
							OnPropertyChanged("FKProjectGUID");
							break;
						case "WorkOrderGUID":
							if (value == null || value is System.Guid)
								this.WorkOrderGUID = (System.Guid?)value;
							OnPropertyChanged("WorkOrderGUID");
							break;
						case "OrderDate":
							if (value == null || value is System.DateTime)
								this.OrderDate = (System.DateTime?)value;
							OnPropertyChanged("OrderDate");
							break;
						case "CompletionDate":
							if (value == null || value is System.DateTime)
								this.CompletionDate = (System.DateTime?)value;
							OnPropertyChanged("CompletionDate");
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
						// Int32 only; other integer widths such as short or long are not widened
						// and fail the check.
						case "UserInt1":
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
						// Only a boxed bool passes. An int 1 or the text "true" arriving as a
						// non-string object is not converted.
						case "UserBool1":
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
						// A boxed double 7.5 fails the decimal check, so only a real decimal
						// updates the estimate.
						case "TotalHoursEstimated":
							if (value == null || value is System.Decimal)
								this.TotalHoursEstimated = (System.Decimal?)value;
							OnPropertyChanged("TotalHoursEstimated");
							break;
						case "TotalHoursActual":
							if (value == null || value is System.Decimal)
								this.TotalHoursActual = (System.Decimal?)value;
							OnPropertyChanged("TotalHoursActual");
							break;
						// Assigning through the FKCustomer property, rather than by column, resets
						// the cached Customers record when the key is accepted.
						case "FKCustomer":
							if (value == null || value is System.Guid)
								this.FKCustomer = (System.Guid?)value;
							OnPropertyChanged("FKCustomer");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for a name that is a column but not a mapped property. The value is
				// stored as given through SetColumn, bypassing this class's typed setters, parsing
				// and length guards.
				this.SetColumn(name, value);
			}
			else
			{
				// A name that matches neither a property nor a column is rejected with a plain
				// Exception whose message carries the name, such as SetProperty Error: 'Foo' not
				// found.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}			
		}
						
		#endregion	
		
		#region Query Logic
		/// <summary>
		/// Prepares a query to load into this entity. Query and Load(WorkOrderQuery) both call this
		/// before the query is used, so every query this class runs reports its results back
		/// through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(WorkOrderQuery query)
		{
			// Assigned on every call, replacing any load delegate the query already had.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection is copied from the entity only when the query has none, so a query
			// given its own connection keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
				
		#region Private QueryItem Properties
		/// <summary>
		/// The query this entity loads through. IgnoreDataMember keeps it out of data-contract
		/// output, so after such deserialization it is null and Query builds a new one.
		/// </summary>
		[IgnoreDataMember]
		private WorkOrderQuery query;		
		#endregion
		
		#region esStrings
		/// <summary>
		/// Strongly typed string accessor functions.
		/// </summary>
		public esStrings str()
		{
			// Created on the first call and reused afterwards, so all string access for one entity
			// shares one wrapper. The backing field is NonSerialized, so after binary
			// deserialization it is null again and is rebuilt here.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		#endregion
		
		#region esStrings Class

		/// <summary>
		/// Text view over one entity. Each getter formats the typed property with Convert.ToString
		/// and returns an empty string for null. Each setter turns null or empty text into null and
		/// otherwise parses it, then assigns through the entity's own setter so its guards and
		/// notifications still run. Bad text throws rather than storing a default.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity passed here for its whole life. A null entity is not rejected here
			/// and only fails on the first property access.
			/// </summary>
			public esStrings(esWorkOrder entity)
			{
				this.entity = entity;
			}
	
			
			public System.String FKProjectGUID
			{
				get
				{
					System.Guid? data = entity.FKProjectGUID;
					// Convert.ToString on a Guid gives the hyphenated 32-digit form, which new
					// Guid accepts in the setter, so the value round-trips.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null and empty both clear the key. Any other text must parse as a Guid or
					// new Guid throws FormatException, so a string of spaces is not treated as
					// empty.
					if (string.IsNullOrEmpty(value))
						entity.FKProjectGUID = null;
					else
						entity.FKProjectGUID = new System.Guid(value);
				}
			}
						
			public System.String WorkOrderGUID
			{
				get
				{
					System.Guid? data = entity.WorkOrderGUID;
					// Same formatting as FKProjectGUID, so a key read here can be passed to
					// LoadByPrimaryKey after parsing it back into a Guid.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.WorkOrderGUID = null;
					else
						entity.WorkOrderGUID = new System.Guid(value);
				}
			}
						
			public System.String OrderDate
			{
				get
				{
					System.DateTime? data = entity.OrderDate;
					// Formats with the current culture, so the same stored date can read
					// differently on machines with different regional settings.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. Text the getter produced
					// on the same culture parses back, but text from another culture may throw
					// FormatException or yield a different date.
					if (string.IsNullOrEmpty(value))
						entity.OrderDate = null;
					else
						entity.OrderDate = System.Convert.ToDateTime(value);
				}
			}
						
			public System.String CompletionDate
			{
				get
				{
					System.DateTime? data = entity.CompletionDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.CompletionDate = null;
					else
						entity.CompletionDate = System.Convert.ToDateTime(value);
				}
			}
						
			public System.String Description
			{
				get
				{
					// Convert.ToString on a string returns the same text, so this getter only maps
					// null to empty.
					System.String data = entity.Description;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, so through this wrapper an empty Description cannot
					// be told apart from a missing one.
					if (string.IsNullOrEmpty(value))
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
						
			public System.String AssignedTo
			{
				get
				{
					System.String data = entity.AssignedTo;
					// Like every text getter here, it returns an empty string for null, so callers
					// cannot use this view to tell null from empty.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.AssignedTo = null;
					else
						entity.AssignedTo = System.Convert.ToString(value);
				}
			}
						
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Uses the same culture-dependent formatting as OrderDate.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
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
					// Empty or null clears the column; other text goes through Convert.ToDateTime
					// as for OrderDate.
					if (string.IsNullOrEmpty(value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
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
					// Text passes through unchanged apart from the empty-to-null mapping, and the
					// entity setter's length guard still applies.
					if (string.IsNullOrEmpty(value))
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
						entity.User12 = null;
					else
						entity.User12 = System.Convert.ToString(value);
				}
			}
						
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					// Formats the number with the current culture, for example 42 as "42" and -7
					// as "-7".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 uses the current culture. "42" gives 42, "4.2" throws
					// FormatException, and "3000000000" throws OverflowException because it
					// exceeds Int32.MaxValue.
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
						entity.UserInt12 = null;
					else
						entity.UserInt12 = System.Convert.ToInt32(value);
				}
			}
						
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					// Shows True or False, which the setter reads back.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only True or False text, ignoring case and
					// surrounding white space, so "1" or "yes" throws FormatException.
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					if (string.IsNullOrEmpty(value))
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.UserBool12 = null;
					else
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}
						
			public System.String Narrative
			{
				get
				{
					System.String data = entity.Narrative;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.Narrative = null;
					else
						entity.Narrative = System.Convert.ToString(value);
				}
			}
						
			public System.String TotalHoursEstimated
			{
				get
				{
					System.Decimal? data = entity.TotalHoursEstimated;
					// Decimal formatting keeps the stored scale, so 7.50 reads as "7.50" under a
					// culture that uses a period.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDecimal parses with the current culture's separators. "7.5" is
					// seven and a half where the period is the decimal separator but is read as 75
					// where the period is a group separator.
					if (string.IsNullOrEmpty(value))
						entity.TotalHoursEstimated = null;
					else
						entity.TotalHoursEstimated = System.Convert.ToDecimal(value);
				}
			}
						
			public System.String TotalHoursActual
			{
				get
				{
					System.Decimal? data = entity.TotalHoursActual;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same culture-dependent parsing as TotalHoursEstimated. Empty text stores
					// null rather than zero.
					if (string.IsNullOrEmpty(value))
						entity.TotalHoursActual = null;
					else
						entity.TotalHoursActual = System.Convert.ToDecimal(value);
				}
			}
						
			public System.String FKCustomer
			{
				get
				{
					System.Guid? data = entity.FKCustomer;
					// Same Guid formatting as the other keys, so it round-trips through the setter
					// below.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The parsed Guid goes through the FKCustomer setter, so setting the key by
					// text also drops the cached Customers record.
					if (string.IsNullOrEmpty(value))
						entity.FKCustomer = null;
					else
						entity.FKCustomer = new System.Guid(value);
				}
			}
			

			/// <summary>
			/// The entity this wrapper reads and writes, fixed at construction.
			/// </summary>
			private esWorkOrder entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized; str() rebuilds it when it is null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Supplies the column lookups and length limits used above. It is fetched from
		/// WorkOrderMetadata.Meta() on each access rather than stored in the entity.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return WorkOrderMetadata.Meta(); }
		}
		
		#region Query Accessor
		/// <summary>
		/// Created on first access and wired by InitQuery. Later accesses return the same instance,
		/// including one installed by Load(WorkOrderQuery), so conditions set on it stay in place
		/// until the query is replaced.
		/// </summary>
		public WorkOrderQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WorkOrderQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion
		
		
		#region Load Methods
		/// <summary>
		/// Makes the given query this entity's own, wires it with InitQuery and runs it, returning
		/// the result of its Load. After the call, Query keeps returning the passed query. A null
		/// argument reaches InitQuery, which dereferences it and throws NullReferenceException.
		/// </summary>
		public bool Load(WorkOrderQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Reads the field through Query. Since the field was just set, no new query is built
			// here.
			return this.Query.Load();
		}

		#endregion
	}
}
