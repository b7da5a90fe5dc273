/*
 * Represents one BOMMaster record as an EntitySpaces entity. Typed, nullable properties read and
 * write named columns in the EntityBase storage. A nested esStrings view converts each of those
 * columns to and from text. LoadByPrimaryKey loads a row by its Guid key, either through a
 * BOMMasterQuery or through a stored procedure. Any BOMMasterQuery the entity runs is first bound
 * to the entity's OnQueryLoaded callback and, if it has none, to the entity's connection.
 * SetProperty routes a column name and a loosely typed value to the esStrings view, to a typed
 * property or to a plain column set, and the typed setters raise OnPropertyChanged only when the
 * base storage reports a change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract, so callers work with a derived class. It is marked for both binary and data
	/// contract serialization, and its two private fields at the end are kept out of the serialized
	/// form.
	/// </summary>
	[Serializable, DataContract]
	abstract public class esBOMMaster : EntityBase
	{
		#region Static Quick Access Methods

		/// <summary>
		/// Chooses the load path from the SqlAccessType of the entity's own connection: DynamicSQL
		/// builds a query, and every other access type calls the stored procedure. It returns
		/// whatever bool the chosen loader returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid bomMasterGUID)
		{
			// The setting is read on each call, so changing the connection's access type between
			// loads switches the path the next load takes.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomMasterGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(bomMasterGUID);
		}
		
		/// <summary>
		/// Same as the other overload, except the caller's sqlAccessType decides the path instead
		/// of the connection setting. Any value other than DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid bomMasterGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomMasterGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(bomMasterGUID);
		}
		
		/// <summary>
		/// Builds a fresh query with one equality filter on the key and passes it to
		/// Load(BOMMasterQuery). That call makes this query the entity's current Query, replacing
		/// any earlier one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid bomMasterGUID)
		{
			BOMMasterQuery query = new BOMMasterQuery();
			// The == here is the query library's overloaded operator. It builds a where-clause
			// item that becomes SQL, not a C# Guid comparison evaluated now.
			query.Where(query.BomMasterGUID == bomMasterGUID);
			// Goes through the typed Load below, which wires this query to the entity before
			// running it. Without that wiring the fetched row would not reach this entity.
			return Load(query);
		}
		
		/// <summary>
		/// Sends the key as a single named parameter. The procedure name comes from
		/// es.spLoadByPrimaryKey rather than being written here.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid bomMasterGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The name "BomMasterGUID" must match the parameter name the stored procedure
			// declares, or the call cannot bind the key.
			parms.Add("BomMasterGUID",bomMasterGUID);

			// Uses the base class Load with esQueryType.StoredProcedure, so this path never
			// touches the query field or InitQuery.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	#endregion

		/// <summary>
		/// Every typed property follows the same pattern: the getter reads from the base storage by
		/// column name and the setter writes through a SetSystemX call. EmitDefaultValue = false
		/// leaves a property out of data contract output when it holds null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String BOMFileName
		{
			get
			{
				// The column name string must match the metadata column exactly, because it is the
				// key into the entity's stored values.
				return base.GetSystemString("BOMFileName");
			}
			set
			{
				// Length check against the column's metadata before anything is stored. Null is
				// always allowed. For a column limit of 50, a 50-character value is stored and a
				// 51-character value throws ArgumentOutOfRangeException with the stored value left
				// unchanged.
				if(value != null && value.Length > Meta.Columns["BOMFileName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "BOMFileName", Meta.Columns["BOMFileName"].CharacterMaxLength));
				// SetSystemString returns a bool, and the event fires only when it is true.
				// Assigning the value the column already holds therefore raises no
				// OnPropertyChanged.
				if(base.SetSystemString("BOMFileName", value))
					OnPropertyChanged("BOMFileName");
			}
		}

		/// <summary>
		/// Date columns have no length rule. Assigning null clears the value, and the change event
		/// follows the same only-if-changed rule as the strings.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? BOMDate
		{
			get
			{
				return base.GetSystemDateTime("BOMDate");
			}
			set
			{
				if(base.SetSystemDateTime("BOMDate", value))
					OnPropertyChanged("BOMDate");
			}
		}

		/// <summary>
		/// Same length-checked string pattern as BOMFileName, with the limit read from the
		/// BOMDescription column's own metadata.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String BOMDescription
		{
			get
			{
				return base.GetSystemString("BOMDescription");
			}
			set
			{
				if(value != null && value.Length > Meta.Columns["BOMDescription"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "BOMDescription", Meta.Columns["BOMDescription"].CharacterMaxLength));
				if(base.SetSystemString("BOMDescription", value))
					OnPropertyChanged("BOMDescription");
			}
		}

		/// <summary>
		/// Nullable DateTime column stored as given. No range or ordering check against ModifiedOn
		/// is made here.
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
		/// Nullable Guid column. Setting null clears it, and setting the same Guid again raises no
		/// event.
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

		/// <summary>
		/// The key column that LoadByPrimaryKey filters on. It is nullable here, so an entity can
		/// exist with no key value set.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? BomMasterGUID
		{
			get
			{
				return base.GetSystemGuid("BomMasterGUID");
			}
			set
			{
				if(base.SetSystemGuid("BomMasterGUID", value))
					OnPropertyChanged("BomMasterGUID");
			}
		}

		/// <summary>
		/// User1 through User12 share this pattern. Each checks the maximum length of its own
		/// column, so the limits can differ from one to the next.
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
				if(value != null && value.Length > Meta.Columns["User1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User1", Meta.Columns["User1"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User2", Meta.Columns["User2"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User3"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User3", Meta.Columns["User3"].CharacterMaxLength));
				if(base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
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
				if(value != null && value.Length > Meta.Columns["User4"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User4", Meta.Columns["User4"].CharacterMaxLength));
				if(base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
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
				if(value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User6"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", Meta.Columns["User6"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User7"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", Meta.Columns["User7"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User8"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", Meta.Columns["User8"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User9"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", Meta.Columns["User9"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User11"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", Meta.Columns["User11"].CharacterMaxLength));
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
				if(value != null && value.Length > Meta.Columns["User12"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", Meta.Columns["User12"].CharacterMaxLength));
				if(base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}

		/// <summary>
		/// UserInt1 through UserInt12 are nullable Int32 columns. They have no range check beyond
		/// what an Int32 can hold, and a change event fires only when SetSystemInt32 reports a
		/// change.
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
		/// UserBool1 through UserBool12 are nullable Boolean columns, so each has three states:
		/// true, false and null.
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

		#region String Properties

        /// <summary>
        /// Applies each dictionary entry through SetProperty in the dictionary's enumeration order.
        /// The foreach casts every key to string, so a non-string key throws InvalidCastException.
        /// An exception on one entry leaves the entries already applied in place.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
                this.SetProperty(propertyName, values[propertyName]);
        }

        /// <summary>
        /// Routes a name/value pair in three stages: a mapped property name, then any other column
        /// the entity holds, then an exception. For mapped names, the runtime type of the value
        /// decides between text conversion and a typed assignment.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            // FindByPropertyName looks the name up among the metadata's property names. Only these
            // names reach the two switch statements below.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values both go through the esStrings view, which parses the text
                // for the column's type. Null always lands here, so passing null clears any mapped
                // column, including the date, Guid, int and bool columns.
                if (value == null || value is System.String)
                {
                    // Each case forwards to the matching esStrings setter. A mapped name with no
                    // case here would be ignored without an error.
                    switch (name)
                    {
                        #region String Properties

                        // String columns pass through unchanged, except that an empty string is
                        // stored as null by the esStrings setter.
                        case "BOMFileName": this.str().BOMFileName = (string)value; break;
                        // Text is parsed with Convert.ToDateTime, so it must be readable in the
                        // current culture, and an unreadable date throws FormatException.
                        case "BOMDate": this.str().BOMDate = (string)value; break;
                        case "BOMDescription": this.str().BOMDescription = (string)value; break;
                        case "CreatedOn": this.str().CreatedOn = (string)value; break;
                        case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
                        // Text is parsed with new Guid, so a malformed Guid string throws
                        // FormatException and nothing is stored.
                        case "RepGUID": this.str().RepGUID = (string)value; break;
                        case "BomMasterGUID": this.str().BomMasterGUID = (string)value; break;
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
                        // Worked cases: "12" stores 12, "" stores null, and "abc" throws
                        // FormatException from Convert.ToInt32.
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
                        // Convert.ToBoolean accepts "true" or "False" in any letter case. "1" or
                        // "yes" throws FormatException.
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

                        #endregion String Properties
                    }
                }
                else
                {
                    // Non-null, non-string values land here and are assigned only if their runtime
                    // type exactly matches the column type. Mapped string columns have no case, so
                    // a non-string value for them changes nothing.
                    switch (name)
                    {
                        // A boxed DateTime is assigned through the BOMDate property, which raises
                        // its own event if the value changed. The explicit OnPropertyChanged below
                        // then runs in every case, including when the type check failed and
                        // nothing was assigned.
                        case "BOMDate":
                            if (value == null || value is System.DateTime)
                                this.BOMDate = (System.DateTime?)value;
                            OnPropertyChanged("BOMDate");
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

                        // Only a boxed Guid passes the check. A Guid passed as text was already
                        // handled by the string branch above.
                        case "RepGUID":
                            if (value == null || value is System.Guid)
                                this.RepGUID = (System.Guid?)value;
                            OnPropertyChanged("RepGUID");
                            break;

                        // Same rule for the key column. Changing it here changes which row this
                        // entity identifies in any later save or load.
                        case "BomMasterGUID":
                            if (value == null || value is System.Guid)
                                this.BomMasterGUID = (System.Guid?)value;
                            OnPropertyChanged("BomMasterGUID");
                            break;

                        // The is check requires an exact Int32. A boxed long 5L or short 5 fails
                        // it, so UserInt1 keeps its old value while the event is still raised
                        // below.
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

                        // Only a boxed Boolean is assigned. A boxed int such as 1 is not converted
                        // and leaves UserBool1 unchanged.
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
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                this.SetColumn(name, value);
            }
            else
            {
                // Any other name throws a plain Exception that carries the name, which stops a
                // SetProperties loop at that entry.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

        /// <summary>
        /// Creates the text view on first use and reuses the same instance afterwards. The field is
        /// NonSerialized, so after binary deserialization it is null and gets rebuilt here on the
        /// next call.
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
        /// A text view of every typed column, used by the string branch of SetProperty. Getters
        /// turn null into an empty string, and setters turn null or an empty string back into null.
        /// </summary>
        sealed public class esStrings
        {
            /// <summary>
            /// Keeps a reference to the owning entity. Every read and write goes straight to that
            /// entity's properties, so length checks and change events still apply.
            /// </summary>
            public esStrings(esBOMMaster entity)
            {
                this.entity = entity;
            }

            public System.String BOMFileName
            {
                get
                {
                    // Reads through the typed property, so the text always reflects the current
                    // stored value with nothing cached in this view.
                    System.String data_ = entity.BOMFileName;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                // An empty string becomes null before it reaches the entity, so this view can
                // never store "" in a string column. Longer text still hits the length check in
                // BOMFileName.
                set { entity.BOMFileName = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String BOMDate
            {
                get
                {
                    System.DateTime? data_ = entity.BOMDate;
                    // Nullable DateTime ToString formats with the current culture. The text
                    // therefore depends on the machine's culture settings.
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                // The explicit (DateTime?) cast gives both branches of the conditional one type.
                // Convert.ToDateTime also uses the current culture, so text produced by the getter
                // reads back under the same culture.
                set { entity.BOMDate = (value == null || value.Length == 0) ? (System.DateTime?)null : Convert.ToDateTime(value); }
            }

            public System.String BOMDescription
            {
                get
                {
                    System.String data_ = entity.BOMDescription;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.BOMDescription = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String CreatedOn
            {
                get
                {
                    System.DateTime? data_ = entity.CreatedOn;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.CreatedOn = (value == null || value.Length == 0) ? (System.DateTime?)null : Convert.ToDateTime(value); }
            }

            public System.String ModifiedOn
            {
                get
                {
                    System.DateTime? data_ = entity.ModifiedOn;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.ModifiedOn = (value == null || value.Length == 0) ? (System.DateTime?)null : Convert.ToDateTime(value); }
            }

            public System.String RepGUID
            {
                get
                {
                    System.Guid? data_ = entity.RepGUID;
                    // A Guid formats in its default hyphenated 36-character form, which new Guid
                    // in the setter accepts back unchanged.
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                // A null or empty string clears the column. Any other text must be a valid Guid
                // format, or new Guid throws FormatException before the entity is touched.
                set { entity.RepGUID = (value == null || value.Length == 0) ? (System.Guid?)null : new Guid(value); }
            }

            public System.String BomMasterGUID
            {
                get
                {
                    System.Guid? data_ = entity.BomMasterGUID;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                // Writes the key column through the typed property. Text that is not a Guid never
                // reaches the entity.
                set { entity.BomMasterGUID = (value == null || value.Length == 0) ? (System.Guid?)null : new Guid(value); }
            }

            public System.String User1
            {
                get
                {
                    System.String data_ = entity.User1;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                // Same null-for-empty rule as BOMFileName. Convert.ToString on a string hands back
                // that string.
                set { entity.User1 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User2
            {
                get
                {
                    System.String data_ = entity.User2;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User2 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User3
            {
                get
                {
                    System.String data_ = entity.User3;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User3 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User4
            {
                get
                {
                    System.String data_ = entity.User4;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User4 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User5
            {
                get
                {
                    System.String data_ = entity.User5;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User5 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User6
            {
                get
                {
                    System.String data_ = entity.User6;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User6 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User7
            {
                get
                {
                    System.String data_ = entity.User7;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User7 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User8
            {
                get
                {
                    System.String data_ = entity.User8;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User8 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User9
            {
                get
                {
                    System.String data_ = entity.User9;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User9 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User10
            {
                get
                {
                    System.String data_ = entity.User10;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User10 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User11
            {
                get
                {
                    System.String data_ = entity.User11;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User11 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String User12
            {
                get
                {
                    System.String data_ = entity.User12;
                    return (data_ == null ? System.String.Empty : (System.String)data_);
                }
                set { entity.User12 = (value == null || value.Length == 0) ? null : Convert.ToString(value); }
            }

            public System.String UserInt1
            {
                get
                {
                    System.Int32? data_ = entity.UserInt1;
                    // Null gives "". Otherwise the number is formatted in the current culture, so
                    // 42 gives "42" and -7 gives "-7".
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                // Convert.ToInt32 parses in the current culture. "2147483648" is one past
                // Int32.MaxValue and throws OverflowException, while "12" stores 12.
                set { entity.UserInt1 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt2
            {
                get
                {
                    System.Int32? data_ = entity.UserInt2;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt2 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt3
            {
                get
                {
                    System.Int32? data_ = entity.UserInt3;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt3 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt4
            {
                get
                {
                    System.Int32? data_ = entity.UserInt4;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt4 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt5
            {
                get
                {
                    System.Int32? data_ = entity.UserInt5;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt5 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt6
            {
                get
                {
                    System.Int32? data_ = entity.UserInt6;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt6 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt7
            {
                get
                {
                    System.Int32? data_ = entity.UserInt7;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt7 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt8
            {
                get
                {
                    System.Int32? data_ = entity.UserInt8;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt8 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt9
            {
                get
                {
                    System.Int32? data_ = entity.UserInt9;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt9 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt10
            {
                get
                {
                    System.Int32? data_ = entity.UserInt10;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt10 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt11
            {
                get
                {
                    System.Int32? data_ = entity.UserInt11;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt11 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserInt12
            {
                get
                {
                    System.Int32? data_ = entity.UserInt12;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserInt12 = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value); }
            }

            public System.String UserBool1
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool1;
                    // Booleans format as "True" or "False", which Convert.ToBoolean in the setter
                    // reads back.
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                // Parsing ignores letter case, so "TRUE" and "true" both store true. Anything
                // other than a true or false word throws FormatException.
                set { entity.UserBool1 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool2
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool2;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool2 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool3
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool3;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool3 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool4
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool4;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool4 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool5
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool5;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool5 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool6
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool6;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool6 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool7
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool7;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool7 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool8
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool8;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool8 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool9
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool9;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool9 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool10
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool10;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool10 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool11
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool11;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool11 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }

            public System.String UserBool12
            {
                get
                {
                    System.Boolean? data_ = entity.UserBool12;
                    return (data_ == null ? System.String.Empty : data_.ToString());
                }
                set { entity.UserBool12 = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value); }
            }


            /// <summary>
            /// The owning entity, set once in the constructor. One view belongs to exactly one
            /// entity.
            /// </summary>
            private esBOMMaster entity;
        }

        #endregion String Properties

		#region Query Logic
        /// <summary>
        /// Prepares a query before it runs. It must run before Load, or the loaded rows would not
        /// be delivered to this entity.
        /// </summary>
        protected void InitQuery(BOMMasterQuery query)
        {
            // Routes the query's load result to this entity's OnQueryLoaded, which is how the
            // fetched row becomes this entity's data.
            query.OnLoadDelegate = this.OnQueryLoaded;
            
            // A connection already set on the query is kept. Only a query with no connection takes
            // the entity's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;
            }
        }
		
        /// <summary>
        /// Metadata for the BOMMaster columns. SetProperty's name lookup and every string length
        /// check read from it.
        /// </summary>
        protected override IMetadata Meta
        {
            get { return BOMMasterMetadata.Meta(); }
        }    

        /// <summary>
        /// Lazily creates and wires a query on first access, then keeps returning that same
        /// instance until Load replaces it.
        /// </summary>
        public BOMMasterQuery Query
        {
            get
            {
                if (null == query)
                {
                    query = new BOMMasterQuery();
                    // Wiring happens once, at creation. A query stored by Load gets its own wiring
                    // there instead.
                    InitQuery(query);
                }
                
                return query;
            }
        }

        /// <summary>
        /// Stores the given query as the entity's current query, wires it, then runs it. It returns
        /// the bool that the query's Load returns.
        /// </summary>
        public bool Load(BOMMasterQuery query)
        {
            // Assigned before InitQuery and before the Query getter is read, so the getter sees a
            // non-null field and returns this instance instead of creating a new one.
            this.query = query;
            InitQuery(this.query);
            // Runs through the Query property. Because the field was set two lines above, this is
            // the same query that was just wired.
            return Query.Load();
        }
		
		
		/// <summary>
		/// Excluded from binary serialization, so the str() method rebuilds the view after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;	
		
		/// <summary>
		/// Excluded from data contract serialization, so the Query property recreates and rewires a
		/// query on its next access after deserialization.
		/// </summary>
		[IgnoreDataMember]
		private BOMMasterQuery query;		
		#endregion		
	}
}
