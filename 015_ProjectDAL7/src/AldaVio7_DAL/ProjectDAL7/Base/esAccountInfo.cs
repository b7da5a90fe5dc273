/*
 * Defines an abstract account entity on top of the EntitySpaces EntityBase. Each typed property
 * reads and writes a named column through the base Get/Set helpers and raises a property-changed
 * notification only when the helper reports a change. Loading by key goes either through a stored
 * procedure or through an AccountInfoQuery that InitQuery wires to this entity and its connection.
 * A nested esStrings wrapper exposes every column as text and parses it back into the typed
 * properties. SetProperty sends null or string values through that wrapper and typed values to the
 * properties, and the metadata from Meta supplies both the name lookup and the string length
 * limits.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 1591

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Column values live in the EntityBase storage, not in fields of this class, so the attributes
	/// here only decide how the entity itself is serialized. In data-contract serialization only
	/// the DataMember properties travel, and EmitDefaultValue = false drops any of them that is
	/// null. The class is abstract, so callers work with a concrete subclass.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esAccountInfo : EntityBase
	{
		/// <summary>
		/// Holds a ProjectInfo related through ProjectID. The ProjectID setter clears it whenever
		/// the key changes, so a value cached for the old key is not kept. The attribute suppresses
		/// the CLS-compliance warning that a visible identifier starting with an underscore raises.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;
				
		/// <summary>
		/// This constructor has no body, so a new entity starts with whatever state EntityBase
		/// gives it.
		/// </summary>
		public esAccountInfo()
		{			
		}	
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the connection setting. DynamicSQL builds a query; every
		/// other access type falls through to the stored-procedure path. The bool returned is
		/// passed straight through from the load call that was used.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid accountInfoGUID)
		{
	        if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
        	    return LoadByPrimaryKeyDynamic(accountInfoGUID);
	        else
    	        return LoadByPrimaryKeyStoredProcedure(accountInfoGUID);
		}

		/// <summary>
		/// Does the same as the overload above, but the caller's access type replaces the
		/// connection's setting. For example, passing StoredProcedure takes the procedure path even
		/// on a dynamic-SQL connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid accountInfoGUID)
		{
	        if (sqlAccessType == esSqlAccessType.DynamicSQL)
        	    return LoadByPrimaryKeyDynamic(accountInfoGUID);
	        else
    	        return LoadByPrimaryKeyStoredProcedure(accountInfoGUID);
		}

		/// <summary>
		/// Each call builds a fresh query, so no filter left over from an earlier load carries into
		/// this one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid accountInfoGUID)
		{
			AccountInfoQuery query = new AccountInfoQuery();
			// The DynamicQuery == operator between a column and a value builds a WHERE condition;
			// it does not compare two values here.
			query.Where(query.AccountInfoGUID == accountInfoGUID);
			// Load(query) stores this query in the entity's query field. After a key load, the
			// Query property therefore returns this key-filtered query, not a blank one.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid accountInfoGUID)
		{
			
			esParameters parms = new esParameters();
			
			// The parameter name must match the one the stored procedure named by
			// es.spLoadByPrimaryKey expects. The GUID is passed as it is, with no null handling,
			// because the type is not nullable.
			parms.Add("AccountInfoGUID",accountInfoGUID);		
			
			// Uses the procedure name supplied by the entity's es helper, so this class holds no
			// procedure name of its own.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties
	
		/// <summary>
		/// This is the key column that both LoadByPrimaryKey paths filter on. It is nullable, so an
		/// entity that has not been loaded or assigned reads null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? AccountInfoGUID
		{
			get
			{
				return base.GetSystemGuid("AccountInfoGUID");
			}

			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true. Setters that
				// do not report a change stay silent.
				if(base.SetSystemGuid("AccountInfoGUID", value))
					OnPropertyChanged("AccountInfoGUID");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountName
		{
			get
			{
				return base.GetSystemString("AccountName");
			}

			set
			{
				// A null value skips the check, so clearing the column is always allowed. A longer
				// string throws before anything is stored, so neither the column nor the listeners
				// see it. Example: if the metadata gives a maximum of 50, a 51-character name
				// throws ArgumentOutOfRangeException and the old value stays.
				if (value != null && value.Length > this.Meta.Columns["AccountName"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountName", this.Meta.Columns["AccountName"].CharacterMaxLength));	
				}
				// This runs only after the length check passes, and the notification fires only
				// when SetSystemString reports that the stored value changed.
				if(base.SetSystemString("AccountName", value))
					OnPropertyChanged("AccountName");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String ContactName
		{
			get
			{
				return base.GetSystemString("ContactName");
			}

			set
			{
				// Each string column looks up its own CharacterMaxLength by column name, so the
				// limit follows the metadata for that column and not a shared constant.
				if (value != null && value.Length > this.Meta.Columns["ContactName"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ContactName", this.Meta.Columns["ContactName"].CharacterMaxLength));	
				}
				if(base.SetSystemString("ContactName", value))
					OnPropertyChanged("ContactName");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String ContactPhone
		{
			get
			{
				return base.GetSystemString("ContactPhone");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["ContactPhone"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ContactPhone", this.Meta.Columns["ContactPhone"].CharacterMaxLength));	
				}
				if(base.SetSystemString("ContactPhone", value))
					OnPropertyChanged("ContactPhone");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String ContactFax
		{
			get
			{
				return base.GetSystemString("ContactFax");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["ContactFax"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ContactFax", this.Meta.Columns["ContactFax"].CharacterMaxLength));	
				}
				if(base.SetSystemString("ContactFax", value))
					OnPropertyChanged("ContactFax");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String ContactEmail
		{
			get
			{
				return base.GetSystemString("ContactEmail");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["ContactEmail"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ContactEmail", this.Meta.Columns["ContactEmail"].CharacterMaxLength));	
				}
				if(base.SetSystemString("ContactEmail", value))
					OnPropertyChanged("ContactEmail");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountWebsite
		{
			get
			{
				return base.GetSystemString("AccountWebsite");
			}

			set
			{
				// The check counts characters, not bytes, so the limit applies to the .NET string
				// length whatever the database stores per character.
				if (value != null && value.Length > this.Meta.Columns["AccountWebsite"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountWebsite", this.Meta.Columns["AccountWebsite"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountWebsite", value))
					OnPropertyChanged("AccountWebsite");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountAddress1
		{
			get
			{
				return base.GetSystemString("AccountAddress1");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["AccountAddress1"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountAddress1", this.Meta.Columns["AccountAddress1"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountAddress1", value))
					OnPropertyChanged("AccountAddress1");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountAddress2
		{
			get
			{
				return base.GetSystemString("AccountAddress2");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["AccountAddress2"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountAddress2", this.Meta.Columns["AccountAddress2"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountAddress2", value))
					OnPropertyChanged("AccountAddress2");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountCity
		{
			get
			{
				return base.GetSystemString("AccountCity");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["AccountCity"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountCity", this.Meta.Columns["AccountCity"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountCity", value))
					OnPropertyChanged("AccountCity");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountState
		{
			get
			{
				return base.GetSystemString("AccountState");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["AccountState"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountState", this.Meta.Columns["AccountState"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountState", value))
					OnPropertyChanged("AccountState");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String AccountPostalCode
		{
			get
			{
				return base.GetSystemString("AccountPostalCode");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["AccountPostalCode"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "AccountPostalCode", this.Meta.Columns["AccountPostalCode"].CharacterMaxLength));	
				}
				if(base.SetSystemString("AccountPostalCode", value))
					OnPropertyChanged("AccountPostalCode");
			}
		}
		
		/// <summary>
		/// User1 through User12 follow the same pattern as the named string columns, each with its
		/// own metadata length limit and its own notification name.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User1"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User1", this.Meta.Columns["User1"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User1", value))
					OnPropertyChanged("User1");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User2"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User2", this.Meta.Columns["User2"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User2", value))
					OnPropertyChanged("User2");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User3"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User3", this.Meta.Columns["User3"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
			}
		}
		
		/// <summary>
		/// This is the only setter that does more than store and notify, because it also drops the
		/// cached related project.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}

			set
			{
				// Nothing happens when the value does not change, so assigning the same project
				// GUID keeps the cached ProjectInfo.
				if(base.SetSystemGuid("ProjectID", value))
				{
					// The cache is cleared before either notification, so a handler that reads the
					// related project during the notification never sees the object for the old
					// key.
					this._UpToProjectInfoByProjectID = null;
					// Listeners bound to the related project hear about it first, then the key
					// change itself follows.
					OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged("ProjectID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User4"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User4", this.Meta.Columns["User4"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
			}
		}
		
		/// <summary>
		/// Date columns have no length or range check here; any DateTime value the base setter
		/// accepts is stored.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		/// Unlike ProjectID, changing this GUID clears no cached related object; only the column
		/// value and its notification change.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? RepGUID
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
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User5"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns["User5"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User6"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns["User6"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User7"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns["User7"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User8"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns["User8"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User9"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns["User9"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User10"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns["User10"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User11"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns["User11"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User11", value))
					OnPropertyChanged("User11");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}

			set
			{
				if (value != null && value.Length > this.Meta.Columns["User12"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns["User12"].CharacterMaxLength));	
				}
				if(base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}
		
		/// <summary>
		/// The only limit on the integer columns is the Int32 range; values outside it fail
		/// earlier, when the string wrapper parses text.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt1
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		/// Nullable bool gives three states: null, true and false. The string wrapper maps empty
		/// text to null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool1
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		[DataMember(EmitDefaultValue = false)]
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
		
		#endregion
	
		#region String Properties
		
		/// <summary>
		/// esStrings keeps no values of its own; every read and write goes through the owning
		/// entity's typed properties. That way the length checks, the ProjectID cache clearing and
		/// the change notifications apply just as they do on direct assignment.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// The entity passed in is stored as the only state of the wrapper. str() always passes
			/// the entity that owns it.
			/// </summary>
			public esStrings(esAccountInfo entity)
			{
				this.entity = entity;
			}

			public String AccountInfoGUID
			{
				get
				{
					// Reading the nullable Guid into a local and then converting it lets the
					// getter return an empty string for null instead of failing.
					System.Guid? data = entity.AccountInfoGUID;
					// Convert.ToString on a boxed Guid gives the hyphenated 36-character form, and
					// new Guid in the setter parses that form back. A value read here therefore
					// survives a round trip.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null and empty text both clear the column, so the getter's empty string for
					// a null column writes back as null. Text that is not a valid Guid makes the
					// Guid constructor throw FormatException before the entity is touched.
					if (value == null || value.Length == 0) 
						entity.AccountInfoGUID = null;
					else
						entity.AccountInfoGUID = new System.Guid(value);
				}
			}
					
			public String AccountName
			{
				get
				{
					System.String data = entity.AccountName;
					// For a string column Convert.ToString returns the same text, so the only real
					// work is turning null into an empty string.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Setting an empty string stores null, not "", so the wrapper cannot store an
					// empty non-null string in a column. The entity's own length check still
					// applies to any other value.
					if (value == null || value.Length == 0) 
						entity.AccountName = null;
					else
						entity.AccountName = Convert.ToString(value);
				}
			}
					
			public String ContactName
			{
				get
				{
					System.String data = entity.ContactName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ContactName = null;
					else
						entity.ContactName = Convert.ToString(value);
				}
			}
					
			public String ContactPhone
			{
				get
				{
					System.String data = entity.ContactPhone;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ContactPhone = null;
					else
						entity.ContactPhone = Convert.ToString(value);
				}
			}
					
			public String ContactFax
			{
				get
				{
					System.String data = entity.ContactFax;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ContactFax = null;
					else
						entity.ContactFax = Convert.ToString(value);
				}
			}
					
			public String ContactEmail
			{
				get
				{
					System.String data = entity.ContactEmail;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ContactEmail = null;
					else
						entity.ContactEmail = Convert.ToString(value);
				}
			}
					
			public String AccountWebsite
			{
				get
				{
					System.String data = entity.AccountWebsite;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountWebsite = null;
					else
						entity.AccountWebsite = Convert.ToString(value);
				}
			}
					
			public String AccountAddress1
			{
				get
				{
					System.String data = entity.AccountAddress1;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountAddress1 = null;
					else
						entity.AccountAddress1 = Convert.ToString(value);
				}
			}
					
			public String AccountAddress2
			{
				get
				{
					System.String data = entity.AccountAddress2;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountAddress2 = null;
					else
						entity.AccountAddress2 = Convert.ToString(value);
				}
			}
					
			public String AccountCity
			{
				get
				{
					System.String data = entity.AccountCity;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountCity = null;
					else
						entity.AccountCity = Convert.ToString(value);
				}
			}
					
			public String AccountState
			{
				get
				{
					System.String data = entity.AccountState;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountState = null;
					else
						entity.AccountState = Convert.ToString(value);
				}
			}
					
			public String AccountPostalCode
			{
				get
				{
					System.String data = entity.AccountPostalCode;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountPostalCode = null;
					else
						entity.AccountPostalCode = Convert.ToString(value);
				}
			}
					
			public String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
					
			public String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
					
			public String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
					
			public String ProjectID
			{
				get
				{
					// The read goes through the entity's ProjectID property, the same column the
					// typed API uses.
					System.Guid? data = entity.ProjectID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Writing through entity.ProjectID means a changed GUID also clears the cached
					// ProjectInfo and raises both notifications.
					if (value == null || value.Length == 0) 
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Guid(value);
				}
			}
					
			public String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
					
			public String CreatedOn
			{
				get
				{
					// Dates turn into text in the current culture's default format.
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime also parses with the current culture, so the text matches
					// what the getter produced only on a thread with the same culture. Text it
					// cannot read as a date throws FormatException.
					if (value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
					
			public String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
					
			public String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text clears RepGUID; any other text must parse as a Guid, or the
					// constructor throws FormatException.
					if (value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
					
			public String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User5 = null;
					else
						entity.User5 = Convert.ToString(value);
				}
			}
					
			public String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User6 = null;
					else
						entity.User6 = Convert.ToString(value);
				}
			}
					
			public String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User7 = null;
					else
						entity.User7 = Convert.ToString(value);
				}
			}
					
			public String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User8 = null;
					else
						entity.User8 = Convert.ToString(value);
				}
			}
					
			public String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User9 = null;
					else
						entity.User9 = Convert.ToString(value);
				}
			}
					
			public String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User10 = null;
					else
						entity.User10 = Convert.ToString(value);
				}
			}
					
			public String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User11 = null;
					else
						entity.User11 = Convert.ToString(value);
				}
			}
					
			public String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.User12 = null;
					else
						entity.User12 = Convert.ToString(value);
				}
			}
					
			public String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					// A null column reads as an empty string; 42 reads as "42" in the current
					// culture's number format.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToInt32 parses the text, so "42" stores 42. "4.2" throws
					// FormatException and "2147483648" throws OverflowException, and in both cases
					// the entity is left unchanged.
					if (value == null || value.Length == 0) 
						entity.UserInt1 = null;
					else
						entity.UserInt1 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt2 = null;
					else
						entity.UserInt2 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt3 = null;
					else
						entity.UserInt3 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt4 = null;
					else
						entity.UserInt4 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt5 = null;
					else
						entity.UserInt5 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt6 = null;
					else
						entity.UserInt6 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt7 = null;
					else
						entity.UserInt7 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt8 = null;
					else
						entity.UserInt8 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt9 = null;
					else
						entity.UserInt9 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt10 = null;
					else
						entity.UserInt10 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt11 = null;
					else
						entity.UserInt11 = Convert.ToInt32(value);
				}
			}
					
			public String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserInt12 = null;
					else
						entity.UserInt12 = Convert.ToInt32(value);
				}
			}
					
			public String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					// A null column reads as an empty string; true and false read as "True" and
					// "False".
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToBoolean on a string accepts only true or false in any letter case.
					// Text such as "1" or "yes" throws FormatException instead of storing a value.
					if (value == null || value.Length == 0) 
						entity.UserBool1 = null;
					else
						entity.UserBool1 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool2 = null;
					else
						entity.UserBool2 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool3 = null;
					else
						entity.UserBool3 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool4 = null;
					else
						entity.UserBool4 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool5 = null;
					else
						entity.UserBool5 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool6 = null;
					else
						entity.UserBool6 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool7 = null;
					else
						entity.UserBool7 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool8 = null;
					else
						entity.UserBool8 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool9 = null;
					else
						entity.UserBool9 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool10 = null;
					else
						entity.UserBool10 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserBool11 = null;
					else
						entity.UserBool11 = Convert.ToBoolean(value);
				}
			}
					
			public String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? String.Empty : System.Convert.ToString(data);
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
			/// This back-reference is the wrapper's only state. It is set once in the constructor
			/// and never reassigned.
			/// </summary>
			private esAccountInfo entity;
		}
		///<summary>
		/// Casting between strong and late types
		///</summary>
		public esAccountInfo.esStrings str()
		{
			// The wrapper is built on first use and the same instance is returned on later calls,
			// which avoids one allocation per property access in SetProperty.
			if (esstrings == null)
				esstrings = new esAccountInfo.esStrings(this);
			return esstrings;
		}

		/// <summary>
		/// The NonSerialized field is not carried through binary serialization, so after
		/// deserialization the field is null and str() builds a new wrapper on demand.
		/// </summary>
		[NonSerialized]
		private esAccountInfo.esStrings esstrings;
		#endregion
			
		#region Scalar Value Properties
		
		/// <summary>
		/// Sets the contents of the current object from an IDictionary object
		/// where the keys are the property names and the values are the values to set.
		/// The property names should match the column names in the table.
		/// Throws an Exception if one of the key/names isn't found.		
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException. Keys are applied one by one, so an exception on a later key
			// leaves the earlier assignments in place.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}


		/// <summary>
		/// Sets the contents of the current object from an name/value pairs
		/// where the names are the property names and the values are the values to set.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// Name resolution runs in three stages. First comes a name the metadata knows as a
			// property, then a column that the entity holds without a mapped property, and any
			// other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null is sent down the string path as well, where every column maps null to a
				// null value.
				if (value == null || value is System.String)
				{
					// Each case hands the text to the matching esStrings setter, which parses it
					// into the column type. Example: SetProperty("UserInt3", "7") sets
					// str().UserInt3 to "7", Convert.ToInt32 turns that into 7, and the UserInt3
					// setter stores 7 and raises its notification.
					switch (name)
					{
						case "AccountInfoGUID":
							this.str().AccountInfoGUID = (string)value;
							break;
						case "AccountName":
							this.str().AccountName = (string)value;
							break;
						case "ContactName":
							this.str().ContactName = (string)value;
							break;
						case "ContactPhone":
							this.str().ContactPhone = (string)value;
							break;
						case "ContactFax":
							this.str().ContactFax = (string)value;
							break;
						case "ContactEmail":
							this.str().ContactEmail = (string)value;
							break;
						case "AccountWebsite":
							this.str().AccountWebsite = (string)value;
							break;
						case "AccountAddress1":
							this.str().AccountAddress1 = (string)value;
							break;
						case "AccountAddress2":
							this.str().AccountAddress2 = (string)value;
							break;
						case "AccountCity":
							this.str().AccountCity = (string)value;
							break;
						case "AccountState":
							this.str().AccountState = (string)value;
							break;
						case "AccountPostalCode":
							this.str().AccountPostalCode = (string)value;
							break;
						case "User1":
							this.str().User1 = (string)value;
							break;
						case "User2":
							this.str().User2 = (string)value;
							break;
						case "User3":
							this.str().User3 = (string)value;
							break;
						// Going through the wrapper's ProjectID setter clears the cached related
						// project just as a direct assignment does.
						case "ProjectID":
							this.str().ProjectID = (string)value;
							break;
						case "User4":
							this.str().User4 = (string)value;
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
					}
				}
				else
				{
					// Only columns whose type is not string have a case in this switch. A
					// non-string value for a string column such as AccountName matches no case and
					// changes nothing.
					switch (name)
					{
						case "AccountInfoGUID":
							// The type test keeps the nullable cast from throwing. A value of
							// another type, such as a boxed long for a GUID column, is not stored.
							if (value == null || value is System.Guid)
								this.AccountInfoGUID = (System.Guid?)value;
							OnPropertyChanged("AccountInfoGUID");
							break;
						case "ProjectID":
							// Assigning through the ProjectID property also clears the cached
							// related project when the key changes.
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
							// Only an exact boxed Int32 is stored; a boxed short or long with the
							// same number fails the is test and is not assigned.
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
							// Only a boxed Boolean is stored here; other values such as the
							// integer 1 are not converted.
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
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
                // A plain Exception is thrown with the name in the message, so callers cannot tell
                // this case apart by exception type.
                throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		#endregion
		
		#region IMetadataGetter Members
		/// <summary>
		/// The getter asks AccountInfoMetadata for the metadata on each access. The string setters
		/// read column lengths from it, and SetProperty uses it to look up property names.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return AccountInfoMetadata.Meta(); }
		}		
		#endregion
		
		#region Query Logic
		protected void InitQuery(AccountInfoQuery query)
		{
			// The query's load callback is pointed at this entity's OnQueryLoaded, which is how
			// the query's results reach this entity rather than a new object.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
            // A query that already has a connection keeps it, and only a query without one borrows
            // the entity's connection. This is why a caller can set a connection on a query before
            // passing it to Load.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		


		#region Linq
			/// <summary>
			/// The caller's query replaces any cached one before it is initialized. The Query
			/// property then returns that same object, which is loaded and whose bool result is
			/// returned.
			/// </summary>
			public bool Load(AccountInfoQuery query)
			{
				// Storing the query first lets both InitQuery and the Query property act on the
				// caller's instance, not on a new default query.
				this.query = query;				
				this.InitQuery(this.query);
				return this.Query.Load();
			}
			
			/// <summary>
			/// The query is kept out of data-contract serialization, so a deserialized entity
			/// starts with no query and the Query property builds a new one when first read.
			/// </summary>
			[IgnoreDataMember]
			private AccountInfoQuery query;
		#endregion  
			
		#region Extended Properties
		/// <summary>
		/// The first read creates and wires a blank query. After a Load(query) call, it returns
		/// that caller's query instead, including the one built by a dynamic key load.
		/// </summary>
		public AccountInfoQuery Query
		{
			get
			{
				// The query is built lazily, so an entity that never reads Query never creates
				// one. Once created, the same instance is reused until Load replaces it.
				if (this.query == null)
				{					
					this.query = new AccountInfoQuery();				
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion
		
	}
}
