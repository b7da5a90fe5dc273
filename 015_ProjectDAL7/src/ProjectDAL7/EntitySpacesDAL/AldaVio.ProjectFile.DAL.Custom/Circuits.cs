/*
 * Maps one row of a circuit record onto an EntitySpaces entity. It exposes nullable typed
 * properties over named columns, checks string lengths against column metadata, raises change
 * notifications, and loads a row by its Guid key through either a dynamic query or a stored
 * procedure. Loading runs LoadByPrimaryKey, then the dynamic or stored-procedure path, then
 * Load(query), which wires the query to this entity through InitQuery before executing it. Writes
 * by name run SetProperty, then the string facade returned by str(), then the typed property, then
 * the base SetSystem* call. Two helpers are created lazily and reused: the query object and the
 * string facade.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract entity base, so a concrete subclass is needed to create instances. Under
	/// data-contract serialization only members marked DataMember are written, so the cached query
	/// and the string facade never travel with the entity.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class esCircuits : EntityBase
	{
		#region Primary Key

		/// <summary>
		/// Uses the access type configured on the entity's connection to pick the load path, and
		/// returns the bool reported by that path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cktGUID)
		{
			// Only DynamicSQL selects the query-builder path. Every other access type falls
			// through to the stored-procedure path, so a newly added access type would also end up
			// there.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(cktGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(cktGUID);
			}
		}

        /// <summary>
        /// Lets one call override the connection's setting. For example, passing DynamicSQL on a
        /// connection set up for stored procedures still builds a dynamic query for this load only.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cktGUID)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(cktGUID);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(cktGUID);
            }
        }

		/// <summary>
		/// Builds a new query with one equality filter on the key column and runs it through this
		/// entity's Load(query). That call stores the query on the entity, so afterwards the Query
		/// property returns this filtered query instead of creating a fresh one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid cktGUID)
		{
            CircuitsQuery query = new CircuitsQuery();
		    // The == here is the DynamicQuery operator on the query column. It produces a
		    // where-clause item, not a bool, and Where adds that item to the query.
		    query.Where(query.CktGUID == cktGUID);
		    // Calls this class's Load(query) rather than a base overload so that InitQuery runs
		    // first. That step routes the loaded data into this entity and gives the query the
		    // entity's connection if it has none.
		    return this.Load(query);
		}

		/// <summary>
		/// The stored-procedure path passes the key as a single parameter named "CktGUID". That
		/// name has to match the procedure's parameter name for the key to bind.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cktGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("CktGUID",cktGUID);
			// The procedure name comes from es.spLoadByPrimaryKey, not from a literal. The base
			// Load runs the procedure as a stored-procedure query with the parameters built above.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Primary-key column. It is null when the column holds no value. Because EmitDefaultValue
		/// is false, a null value is left out of serialized output instead of being written as an
		/// empty element.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? CktGUID
		{
			get
			{
				return base.GetSystemGuid("CktGUID");
			}
			
			set
			{
				// Notification depends on the bool returned by SetSystemGuid, so no event is
				// raised when the base setter returns false. All the typed setters below follow
				// this same pattern.
				if(base.SetSystemGuid("CktGUID", value))
				{
					this.OnPropertyChanged("CktGUID");
				}
			}
		}
		
		/// <summary>
		/// String columns are length-checked against the column's CharacterMaxLength from metadata
		/// before anything is stored.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktNO
		{
			get
			{
				return base.GetSystemString("CktNO");
			}
			
			set
			{
				// Null skips the check, so clearing a column never throws. With a limit of 20, a
				// 20-character value passes and a 21-character value throws. Because the check
				// comes first, the previously stored value is left unchanged.
				if (value != null && value.Length > Meta.Columns["CktNO"].CharacterMaxLength)
				{
					// The message names the column and the limit read from metadata, for example
					// "[CktNO] data exceeds 20 characters" when the limit is 20.
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktNO", Meta.Columns["CktNO"].CharacterMaxLength));
				}
				
				// Store and notify happen only after the length check passes. The event uses the
				// same literal column name, so renaming a column means changing every literal in
				// this block.
				if(base.SetSystemString("CktNO", value))
				{
					OnPropertyChanged("CktNO");
				}
			}
		}
		
		/// <summary>
		/// Same length rule keyed on "CktSrc". The limit is looked up in metadata on every
		/// assignment, so a change in metadata takes effect without touching this setter.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktSrc
		{
			get
			{
				return base.GetSystemString("CktSrc");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktSrc"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktSrc", Meta.Columns["CktSrc"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktSrc", value))
				{
					OnPropertyChanged("CktSrc");
				}
			}
		}
		
		/// <summary>
		/// Kept as free text. Nothing here parses it as a number, and the string facade passes the
		/// text through unchanged apart from mapping empty to null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktSrcPort
		{
			get
			{
				return base.GetSystemString("CktSrcPort");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktSrcPort"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktSrcPort", Meta.Columns["CktSrcPort"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktSrcPort", value))
				{
					OnPropertyChanged("CktSrcPort");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the source column, keyed on "CktDst". Each string property looks up its
		/// own column entry, so the limits can differ between columns.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktDst
		{
			get
			{
				return base.GetSystemString("CktDst");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktDst"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktDst", Meta.Columns["CktDst"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktDst", value))
				{
					OnPropertyChanged("CktDst");
				}
			}
		}
		
		/// <summary>
		/// Text column with the usual length check. Assigning the same text again still goes
		/// through SetSystemString, which decides whether a notification follows.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktDstPort
		{
			get
			{
				return base.GetSystemString("CktDstPort");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktDstPort"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktDstPort", Meta.Columns["CktDstPort"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktDstPort", value))
				{
					OnPropertyChanged("CktDstPort");
				}
			}
		}
		
		/// <summary>
		/// Length-checked text. An empty string is stored as empty when set directly. Only the
		/// string facade turns empty into null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktDescription
		{
			get
			{
				return base.GetSystemString("CktDescription");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktDescription"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktDescription", Meta.Columns["CktDescription"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktDescription", value))
				{
					OnPropertyChanged("CktDescription");
				}
			}
		}
		
		/// <summary>
		/// Declared as a string, so a numeric-looking value is stored as text. No integer
		/// conversion takes place on either the typed or the string path.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktStrandCount
		{
			get
			{
				return base.GetSystemString("CktStrandCount");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktStrandCount"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktStrandCount", Meta.Columns["CktStrandCount"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktStrandCount", value))
				{
					OnPropertyChanged("CktStrandCount");
				}
			}
		}
		
		/// <summary>
		/// Only the length is enforced. This setter does no address-format validation, so any text
		/// within the column limit is accepted.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String IPAddress
		{
			get
			{
				return base.GetSystemString("IPAddress");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["IPAddress"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "IPAddress", Meta.Columns["IPAddress"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("IPAddress", value))
				{
					OnPropertyChanged("IPAddress");
				}
			}
		}
		
		/// <summary>
		/// Like the address column, it accepts any text within CharacterMaxLength. The format is
		/// not checked here.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SubNetMask
		{
			get
			{
				return base.GetSystemString("SubNetMask");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["SubNetMask"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SubNetMask", Meta.Columns["SubNetMask"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("SubNetMask", value))
				{
					OnPropertyChanged("SubNetMask");
				}
			}
		}
		
		/// <summary>
		/// Text column keyed on "CktSrcLocation". Oversized input throws before the store, so a
		/// failed assignment leaves the entity unchanged.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktSrcLocation
		{
			get
			{
				return base.GetSystemString("CktSrcLocation");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktSrcLocation"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktSrcLocation", Meta.Columns["CktSrcLocation"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktSrcLocation", value))
				{
					OnPropertyChanged("CktSrcLocation");
				}
			}
		}
		
		/// <summary>
		/// Same rules as the source location column, applied to its own metadata entry.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CktDstLocation
		{
			get
			{
				return base.GetSystemString("CktDstLocation");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["CktDstLocation"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CktDstLocation", Meta.Columns["CktDstLocation"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("CktDstLocation", value))
				{
					OnPropertyChanged("CktDstLocation");
				}
			}
		}
		
		/// <summary>
		/// Free-text column with the shared length guard. Setting null clears it without a length
		/// check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Owner
		{
			get
			{
				return base.GetSystemString("Owner");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["Owner"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Owner", Meta.Columns["Owner"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Owner", value))
				{
					OnPropertyChanged("Owner");
				}
			}
		}
		
		/// <summary>
		/// Accepts any text within the column limit. No fixed list of allowed values is enforced in
		/// this class.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["Status"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Status", Meta.Columns["Status"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Status", value))
				{
					OnPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// First of a run of generic text columns that share the same length check and notification
		/// pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User1"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User1", Meta.Columns["User1"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User1", value))
				{
					OnPropertyChanged("User1");
				}
			}
		}
		
		/// <summary>
		/// Same generic text handling as the other User columns, keyed on its own column name.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User2"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User2", Meta.Columns["User2"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User2", value))
				{
					OnPropertyChanged("User2");
				}
			}
		}
		
		/// <summary>
		/// Generic text column. The limit comes from its own metadata entry, which may differ from
		/// the neighbouring User columns.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User3"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User3", Meta.Columns["User3"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User3", value))
				{
					OnPropertyChanged("User3");
				}
			}
		}
		
		/// <summary>
		/// Generic text column. Empty strings assigned directly are stored as empty, not as null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User4"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User4", Meta.Columns["User4"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User4", value))
				{
					OnPropertyChanged("User4");
				}
			}
		}
		
		/// <summary>
		/// Date column with no length check. Text is converted to a DateTime only on the
		/// string-facade and SetProperty paths, not here.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? InServiceDate
		{
			get
			{
				return base.GetSystemDateTime("InServiceDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("InServiceDate", value))
				{
					OnPropertyChanged("InServiceDate");
				}
			}
		}
		
		/// <summary>
		/// A plain settable date. Nothing in this class fills it automatically on load or on save.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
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
		/// Other setters in this class never update this column. A caller must set it explicitly.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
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
		/// Second Guid column. It is not involved in primary-key loading, which filters on CktGUID
		/// only.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}
		
		/// <summary>
		/// Generic text column, continuing the User series with the same length guard.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User5", value))
				{
					OnPropertyChanged("User5");
				}
			}
		}
		
		/// <summary>
		/// Same guarded text pattern as User5, keyed on "User6".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User6", value))
				{
					OnPropertyChanged("User6");
				}
			}
		}
		
		/// <summary>
		/// Generic text column with its own metadata limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User7", value))
				{
					OnPropertyChanged("User7");
				}
			}
		}
		
		/// <summary>
		/// Generic text column. Null bypasses the length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User8", value))
				{
					OnPropertyChanged("User8");
				}
			}
		}
		
		/// <summary>
		/// Generic text column following the shared store-then-notify pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User9", value))
				{
					OnPropertyChanged("User9");
				}
			}
		}
		
		/// <summary>
		/// Generic text column. Its two-digit name still has to match the metadata and switch
		/// literals exactly.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User10", value))
				{
					OnPropertyChanged("User10");
				}
			}
		}
		
		/// <summary>
		/// Generic text column with the same validation as the rest of the series.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User11", value))
				{
					OnPropertyChanged("User11");
				}
			}
		}
		
		/// <summary>
		/// Last of the generic text series, with the usual guard and notification.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("User12", value))
				{
					OnPropertyChanged("User12");
				}
			}
		}
		
		/// <summary>
		/// Nullable integer column. Null means no value. SetProperty accepts either a boxed Int32
		/// or text that the string facade converts.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? UserInt1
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
		
		/// <summary>
		/// Integer column handled by SetSystemInt32. It has no range check beyond what Int32 itself
		/// can hold.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column. It is only notified when the base setter returns true.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column following the same typed pattern as UserInt1.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column. Assigning null clears the value instead of storing zero.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column keyed on "UserInt6".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column. Its string form comes from Convert.ToString, for example 7 becomes "7".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column with the shared nullable pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column. Text input is converted through the string facade before it reaches this
		/// setter.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column keyed on "UserInt10".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Integer column with the same nullable store-then-notify pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Last integer column in the series.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		/// Nullable boolean, so it has three states: true, false and null for no value.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserBool1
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
		
		/// <summary>
		/// Boolean column handled by SetSystemBoolean. Null is kept distinct from false.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column following the UserBool1 pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column. Its string form is "True" or "False", or empty when null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column keyed on "UserBool5".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column with the shared nullable pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column. Text input reaches it through Convert.ToBoolean in the string facade.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column keyed on "UserBool8".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column with the usual notification rule.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column keyed on "UserBool10".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Boolean column following the same pattern.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		
		/// <summary>
		/// Last boolean column in the series.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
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
		/// Text column with the shared length guard.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DesignedBy
		{
			get
			{
				return base.GetSystemString("DesignedBy");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["DesignedBy"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DesignedBy", Meta.Columns["DesignedBy"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("DesignedBy", value))
				{
					OnPropertyChanged("DesignedBy");
				}
			}
		}
		
		/// <summary>
		/// Text column. Oversized input throws ArgumentOutOfRangeException before any store.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ApprovedBy
		{
			get
			{
				return base.GetSystemString("ApprovedBy");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["ApprovedBy"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ApprovedBy", Meta.Columns["ApprovedBy"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ApprovedBy", value))
				{
					OnPropertyChanged("ApprovedBy");
				}
			}
		}
		
		/// <summary>
		/// Text column keyed on "ITSystem". Only the length is checked.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ITSystem
		{
			get
			{
				return base.GetSystemString("ITSystem");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["ITSystem"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ITSystem", Meta.Columns["ITSystem"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("ITSystem", value))
				{
					OnPropertyChanged("ITSystem");
				}
			}
		}
		
		/// <summary>
		/// Text column set by callers. Nothing here fills it automatically.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EnteredBy
		{
			get
			{
				return base.GetSystemString("EnteredBy");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["EnteredBy"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "EnteredBy", Meta.Columns["EnteredBy"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("EnteredBy", value))
				{
					OnPropertyChanged("EnteredBy");
				}
			}
		}
		
		/// <summary>
		/// Nullable date paired with the column above. It is not stamped automatically when the
		/// entity is saved or changed.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? EnteredDate
		{
			get
			{
				return base.GetSystemDateTime("EnteredDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("EnteredDate", value))
				{
					OnPropertyChanged("EnteredDate");
				}
			}
		}
		
		/// <summary>
		/// Text column that also goes through the metadata length check, so its limit comes from
		/// the column definition and not from this code.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Narrative
		{
			get
			{
				return base.GetSystemString("Narrative");
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns["Narrative"].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Narrative", Meta.Columns["Narrative"].CharacterMaxLength));
				}
				
				if(base.SetSystemString("Narrative", value))
				{
					OnPropertyChanged("Narrative");
				}
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Applies each dictionary entry through SetProperty, in the dictionary's enumeration
		/// order. An unknown key throws partway through, and any entries already applied stay
		/// applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}	
		}
		
		/// <summary>
		/// Sets a value by property name. Null or text is converted through the string facade.
		/// Other values are assigned to the typed property only when their runtime type matches.
		/// Names with no mapped property fall back to a raw column, if the entity holds one.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// No metadata column maps to this property name. The fallback below is the only way
			// such a name can still be set.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				// A column the entity holds without a mapped property, for example one brought in
				// by a query, is written directly with SetColumn. That skips the length checks and
				// the typed conversions.
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
					return; 
				}
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
			// Null and text both go through the string facade. Null therefore clears any column,
			// and text is parsed to the column's type. For example, SetProperty("UserInt3", "7")
			// stores 7.
			if (value == null || value is System.String)
			{
				// A name that is in metadata but missing from this switch matches no case and is
				// silently ignored.
				switch (name)
				{
					// Text is parsed with the Guid constructor, so malformed text throws
					// FormatException. Null or empty text clears the key.
					case "CktGUID": this.str().CktGUID = (string)value; break;							
					// String columns pass the text through the facade, so empty becomes null and
					// the length check still applies through the typed setter.
					case "CktNO": this.str().CktNO = (string)value; break;							
					case "CktSrc": this.str().CktSrc = (string)value; break;							
					case "CktSrcPort": this.str().CktSrcPort = (string)value; break;							
					case "CktDst": this.str().CktDst = (string)value; break;							
					case "CktDstPort": this.str().CktDstPort = (string)value; break;							
					case "CktDescription": this.str().CktDescription = (string)value; break;							
					case "CktStrandCount": this.str().CktStrandCount = (string)value; break;							
					case "IPAddress": this.str().IPAddress = (string)value; break;							
					case "SubNetMask": this.str().SubNetMask = (string)value; break;							
					case "CktSrcLocation": this.str().CktSrcLocation = (string)value; break;							
					case "CktDstLocation": this.str().CktDstLocation = (string)value; break;							
					case "Owner": this.str().Owner = (string)value; break;							
					case "Status": this.str().Status = (string)value; break;							
					case "User1": this.str().User1 = (string)value; break;							
					case "User2": this.str().User2 = (string)value; break;							
					case "User3": this.str().User3 = (string)value; break;							
					case "User4": this.str().User4 = (string)value; break;							
					// Date text goes through Convert.ToDateTime, which parses using the current
					// culture.
					case "InServiceDate": this.str().InServiceDate = (string)value; break;							
					case "CreatedOn": this.str().CreatedOn = (string)value; break;							
					case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
					// Second Guid column, parsed the same way as the key column.
					case "RepGUID": this.str().RepGUID = (string)value; break;							
					case "User5": this.str().User5 = (string)value; break;							
					case "User6": this.str().User6 = (string)value; break;							
					case "User7": this.str().User7 = (string)value; break;							
					case "User8": this.str().User8 = (string)value; break;							
					case "User9": this.str().User9 = (string)value; break;							
					case "User10": this.str().User10 = (string)value; break;							
					case "User11": this.str().User11 = (string)value; break;							
					case "User12": this.str().User12 = (string)value; break;							
					// Integer text goes through Convert.ToInt32. For example, "42" stores 42, and
					// "abc" throws FormatException.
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
					// Boolean text goes through Convert.ToBoolean. "true" or "False" parse
					// regardless of case. "1" or "yes" throw FormatException.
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
					case "DesignedBy": this.str().DesignedBy = (string)value; break;							
					case "ApprovedBy": this.str().ApprovedBy = (string)value; break;							
					case "ITSystem": this.str().ITSystem = (string)value; break;							
					case "EnteredBy": this.str().EnteredBy = (string)value; break;							
					// Date text for EnteredDate is parsed with the current culture, like the other
					// date columns.
					case "EnteredDate": this.str().EnteredDate = (string)value; break;							
					// Final string-column route. Empty text clears the column.
					case "Narrative": this.str().Narrative = (string)value; break;							
				}
			}
			else
			{
				// Non-null, non-string values reach only the typed columns listed here. A
				// non-string value for a text column matches no case and is not stored.
				switch (name)
				{
					// Only a boxed Guid is assigned.
					case "CktGUID":
						// The runtime type must match exactly. A boxed Int32 for a Guid column
						// fails this test and is not assigned.
						if (value == null || value is System.Guid)
							this.CktGUID = (System.Guid?)value;
						OnPropertyChanged("CktGUID");
						break;
					// Only a boxed DateTime is assigned.
					case "InServiceDate":
						if (value == null || value is System.DateTime)
							this.InServiceDate = (System.DateTime?)value;
						OnPropertyChanged("InServiceDate");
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
					// Same exact-type rule as the key column, applied to RepGUID.
					case "RepGUID":
						if (value == null || value is System.Guid)
							this.RepGUID = (System.Guid?)value;
						OnPropertyChanged("RepGUID");
						break;
					// Only a boxed Int32 qualifies. A boxed long such as 7L fails the test and is
					// not assigned.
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
					// Only a boxed Boolean qualifies. An integer 1 or 0 is not treated as a
					// boolean here.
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
					// Last typed case. A boxed DateTime is assigned to EnteredDate.
					case "EnteredDate":
						if (value == null || value is System.DateTime)
							this.EnteredDate = (System.DateTime?)value;
						OnPropertyChanged("EnteredDate");
						break;
				}
			}
		}
		
		/// <summary>
		/// Creates the string facade on first use and reuses it afterwards. Because the backing
		/// field is not serialized, a deserialized entity rebuilds the facade the next time this
		/// method is called.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		/// <summary>
		/// A string view of the entity. Getters turn null into an empty string, and setters turn
		/// null or empty into null. Every write goes through the entity's typed properties, so
		/// length checks and notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the owning entity. No values are copied, so reads always
			/// reflect the entity's current state.
			/// </summary>
			public esStrings(esCircuits entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Text view of the key column.
			/// </summary>
			public System.String CktGUID
			{
				get
				{
					System.Guid? data = entity.CktGUID;
					// The Guid is boxed and formatted by Convert.ToString, which gives the
					// hyphenated 36-character form. A missing key reads as an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Null and empty text both clear the key. Any other text must parse as a Guid
					// or FormatException is thrown.
					entity.CktGUID = (value == null || value == System.String.Empty) ? 
									null : new System.Guid?(new System.Guid(value));
				}
			}
			
			/// <summary>
			/// Text view of a string column. Null reads back as an empty string.
			/// </summary>
			public System.String CktNO
			{
				get
				{
					System.String data = entity.CktNO;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Empty text is stored as null, so setting "" and reading it back through the
					// facade gives "", while the typed property gives null.
					entity.CktNO = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Same pass-through pattern for the CktSrc column.
			/// </summary>
			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktSrc = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktSrcPort
			{
				get
				{
					System.String data = entity.CktSrcPort;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktSrcPort = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktDst
			{
				get
				{
					System.String data = entity.CktDst;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktDst = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktDstPort
			{
				get
				{
					System.String data = entity.CktDstPort;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktDstPort = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktDescription
			{
				get
				{
					System.String data = entity.CktDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktDescription = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktStrandCount
			{
				get
				{
					System.String data = entity.CktStrandCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktStrandCount = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Pass-through text view. The typed setter it calls still applies the length limit.
			/// </summary>
			public System.String IPAddress
			{
				get
				{
					System.String data = entity.IPAddress;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.IPAddress = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String SubNetMask
			{
				get
				{
					System.String data = entity.SubNetMask;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.SubNetMask = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktSrcLocation
			{
				get
				{
					System.String data = entity.CktSrcLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktSrcLocation = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String CktDstLocation
			{
				get
				{
					System.String data = entity.CktDstLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CktDstLocation = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String Owner
			{
				get
				{
					System.String data = entity.Owner;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.Owner = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.Status = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.User1 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.User2 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.User3 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.User4 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Date view. Convert.ToString formats the value with the current culture, so the text
			/// differs between machines with different culture settings.
			/// </summary>
			public System.String InServiceDate
			{
				get
				{
					System.DateTime? data = entity.InServiceDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Parsing uses the current culture, so a value written by one culture may not
					// parse under another. Unparseable text throws FormatException.
					entity.InServiceDate = (value == null || value == System.String.Empty) ? 
									null : new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			
			/// <summary>
			/// Date view of CreatedOn, with the same culture rules.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.CreatedOn = (value == null || value == System.String.Empty) ? 
									null : new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			
			/// <summary>
			/// Date view of ModifiedOn, with the same culture rules.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.ModifiedOn = (value == null || value == System.String.Empty) ? 
									null : new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			
			/// <summary>
			/// Text view of the second Guid column.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Same Guid parsing as the key column. Empty text clears the value.
					entity.RepGUID = (value == null || value == System.String.Empty) ? 
									null : new System.Guid?(new System.Guid(value));
				}
			}
			
			/// <summary>
			/// Text view continuing the generic User series.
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
					entity.User5 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User6 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User7 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User8 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User9 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User10 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User11 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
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
					entity.User12 = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Integer view. For example, 42 reads as "42" and null reads as "".
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Convert.ToInt32 parses the text. "3000000000" throws OverflowException, and
					// non-numeric text throws FormatException.
					entity.UserInt1 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			/// <summary>
			/// Integer view with the same parsing rules.
			/// </summary>
			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.UserInt2 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt3 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt4 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt5 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt6 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt7 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt8 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt9 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt10 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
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
					entity.UserInt11 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			/// <summary>
			/// Last integer view.
			/// </summary>
			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.UserInt12 = (value == null || value == System.String.Empty) ? 
									null : new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			
			/// <summary>
			/// Boolean view. It reads as "True" or "False", or "" when null.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					// Convert.ToBoolean accepts the words true and false in any case. Any other
					// text throws FormatException.
					entity.UserBool1 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool2 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool3 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool4 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool5 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool6 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool7 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool8 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool9 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool10 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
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
					entity.UserBool11 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			/// <summary>
			/// Last boolean view.
			/// </summary>
			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.UserBool12 = (value == null || value == System.String.Empty) ? 
									null : new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			
			/// <summary>
			/// Text view for DesignedBy.
			/// </summary>
			public System.String DesignedBy
			{
				get
				{
					System.String data = entity.DesignedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.DesignedBy = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String ApprovedBy
			{
				get
				{
					System.String data = entity.ApprovedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.ApprovedBy = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String ITSystem
			{
				get
				{
					System.String data = entity.ITSystem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.ITSystem = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			public System.String EnteredBy
			{
				get
				{
					System.String data = entity.EnteredBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.EnteredBy = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Date view with culture-dependent formatting and parsing.
			/// </summary>
			public System.String EnteredDate
			{
				get
				{
					System.DateTime? data = entity.EnteredDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.EnteredDate = (value == null || value == System.String.Empty) ? 
									null : new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			
			/// <summary>
			/// Last text view. Writes still pass through the entity's length check.
			/// </summary>
			public System.String Narrative
			{
				get
				{
					System.String data = entity.Narrative;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			
					entity.Narrative = (value == null || value == System.String.Empty) ? null : System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The entity this facade reads from and writes to, set once in the constructor.
			/// </summary>
			private esCircuits entity;
		}
		
		/// <summary>
		/// Cached facade. It is excluded from binary serialization and recreated by str() when it
		/// is null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion
		
		#region IMetadata Members
		
		/// <summary>
		/// Column metadata used for the length limits and for the property-name lookup in
		/// SetProperty. It is fetched from CircuitsMetadata on every access.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CircuitsMetadata.Meta(); }
		}
		
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Prepares a query to fill this entity. It points the query's load callback at
		/// OnQueryLoaded, and gives the query the entity's connection only when the query has none
		/// of its own.
		/// </summary>
		protected void InitQuery(CircuitsQuery query)
		{
			// Without this delegate, executing the query would not deliver its rows to this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it, so callers can aim a single load at
			// a different connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Cached query. It is excluded from data-contract serialization, so after deserialization
		/// the Query property creates and initialises a new one.
		/// </summary>
		[IgnoreDataMember]
		private CircuitsQuery query;
		
		/// <summary>
		/// Creates and initialises the query on first access, then keeps returning the same
		/// instance. Filters added through it accumulate until the entity is given a different
		/// query.
		/// </summary>
		public CircuitsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CircuitsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Stores the caller's query on the entity, so later Query accesses return it. It then
		/// initialises the query and executes it, returning the query's load result.
		/// </summary>
		public bool Load(CircuitsQuery query)
		{
			this.query = query;
			// Initialisation has to happen before the load so that the callback and connection are
			// in place when the query runs.
			this.InitQuery(this.query);
			// Runs the query through the Query property, which at this point returns the query
			// just stored and initialised.
			return this.Query.Load();
		}
		#endregion
		
		#region Custom Methods
		#endregion
	}
}
