/*
 * Maps one sales-master row to a typed, serializable entity on top of the EntitySpaces base, which
 * reads and writes each column by name through typed accessors. A row is fetched by its GUID key
 * either through a dynamic query or through a stored procedure, chosen by the SQL access type, and
 * both routes end in the base load machinery. Text setters check length against the column
 * metadata before storing, and every setter raises a change notification only when the base
 * reports that the value changed. The nested string view converts between text and each column's
 * native type, and SetProperty routes string or null input through it while it hands already-typed
 * values straight to the typed properties. The query object and the string view are each created
 * lazily and cached on the instance.
 */
namespace AldaVio.ProjectFile.DAL
{
	#region Using Directives

	using System;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

    using System.Data;
	using System.Data.Common;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;	
using AldaVio.ES.Common;	
	
	using System.Data.Linq;
	using System.Linq.Expressions;


	#endregion

	/// <summary>
	/// Abstract base for the sales-master entity. Column metadata comes from
	/// SalesMasterDataMetadata through Meta. Binary and data-contract serialization are both
	/// declared, and the cached query and string view are kept out of them.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esSalesMasterData : EntityBase
	{
		
		/// <summary>
		/// Cached related ProjectInfo for the current ProjectID; the ProjectID setter resets it to
		/// null whenever the key changes. CLSCompliant(false) is needed because a name that starts
		/// with an underscore is not CLS compliant while it is visible outside the assembly.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;

		/// <summary>
		/// Built on demand by str(). NonSerialized means a deserialized entity starts with null
		/// here, so str() builds a fresh view bound to the new instance.
		/// </summary>
		[NonSerialized]
		private esSalesMasterData.esStrings esstrings;

		/// <summary>
		/// Holds the query last created by the Query getter or handed to Load. It is excluded from
		/// the data contract, so serializing the entity carries no query state.
		/// </summary>
		[IgnoreDataMember]
		private SalesMasterDataQuery query;

		#region Constructor

		/// <summary>
		/// Does no setup of its own; the query and the string view are created on first use.
		/// </summary>
		public esSalesMasterData()
		{

		}

		#endregion

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads the row whose SalesMasterGUID equals the key. The route comes from the access type
		/// on the entity's own connection: DynamicSQL builds a query, and every other access type
		/// calls the stored procedure. The bool from the chosen route is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid salesMasterGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(salesMasterGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(salesMasterGUID);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the route. One call can therefore use
		/// the stored procedure even when the connection is set up for dynamic SQL, or the reverse.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid salesMasterGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(salesMasterGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(salesMasterGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid salesMasterGUID)
		{
			// A new query is built here instead of reusing the cached Query, so criteria left on
			// the cached one cannot narrow this key lookup.
			SalesMasterDataQuery query = new SalesMasterDataQuery();
			query.Where(query.SalesMasterGUID == salesMasterGUID);
			// Load stores this query as the cached one, attaches the load callback and the
			// connection, and then runs it. Once this call returns, the Query property yields this
			// key query.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid salesMasterGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter. The procedure name
			// comes from es.spLoadByPrimaryKey rather than being fixed here.
			parms.Add("SalesMasterGUID",salesMasterGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Primary key column. The getter reads the current value by column name from the base row
		/// and is null when unset. The setter raises PropertyChanged only when SetSystemGuid
		/// reports a change, so assigning the same GUID twice notifies once. EmitDefaultValue=false
		/// leaves a null value out of the serialized contract, and the same holds for every
		/// property below.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? SalesMasterGUID
		{
			get
			{
				return base.GetSystemGuid("SalesMasterGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("SalesMasterGUID", value))
					OnPropertyChanged("SalesMasterGUID");
			}
		}
		
		/// <summary>
		/// First of the text columns. Each of them shares one setter pattern: validate the length,
		/// store the value, then notify if it changed.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DocType
		{
			get
			{
				return base.GetSystemString("DocType");
			}
			
			set
			{
				// A non-null value longer than this column's CharacterMaxLength from metadata is
				// rejected with ArgumentOutOfRangeException before anything is stored. With a
				// limit of 20, a 20-character value is stored and a 21-character one throws. Null
				// skips the check and goes to the base as is.
				if(value != null && value.Length > Meta.Columns["DocType"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DocType", Meta.Columns["DocType"].CharacterMaxLength));
				if(base.SetSystemString("DocType", value))
					OnPropertyChanged("DocType");
			}
		}
		
		/// <summary>
		/// Same length rule as DocType, checked against DocNo's own metadata entry, so each text
		/// column can carry a different limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DocNo
		{
			get
			{
				return base.GetSystemString("DocNo");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["DocNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DocNo", Meta.Columns["DocNo"].CharacterMaxLength));
				if(base.SetSystemString("DocNo", value))
					OnPropertyChanged("DocNo");
			}
		}
		
		/// <summary>
		/// Named like the SQL keyword ORDER. In this class the name serves only as a key for the
		/// base accessors and for the metadata column lookup.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Order
		{
			get
			{
				return base.GetSystemString("Order");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["Order"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Order", Meta.Columns["Order"].CharacterMaxLength));
				if(base.SetSystemString("Order", value))
					OnPropertyChanged("Order");
			}
		}
		
		/// <summary>
		/// The message in the exception names the column and its limit. For example, a limit of 10
		/// gives "[JobNo] data exceeds 10 characters".
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String JobNo
		{
			get
			{
				return base.GetSystemString("JobNo");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["JobNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "JobNo", Meta.Columns["JobNo"].CharacterMaxLength));
				if(base.SetSystemString("JobNo", value))
					OnPropertyChanged("JobNo");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ProjectName
		{
			get
			{
				return base.GetSystemString("ProjectName");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["ProjectName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ProjectName", Meta.Columns["ProjectName"].CharacterMaxLength));
				if(base.SetSystemString("ProjectName", value))
					OnPropertyChanged("ProjectName");
			}
		}
		
		/// <summary>
		/// Plain text with the length check and nothing more; no other property reads or changes
		/// it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SellToName
		{
			get
			{
				return base.GetSystemString("SellToName");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["SellToName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "SellToName", Meta.Columns["SellToName"].CharacterMaxLength));
				if(base.SetSystemString("SellToName", value))
					OnPropertyChanged("SellToName");
			}
		}
		
		/// <summary>
		/// Plain text, not tied to ProjectID; changing it leaves the cached ProjectInfo in place.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String RelatedProjectNo
		{
			get
			{
				return base.GetSystemString("RelatedProjectNo");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["RelatedProjectNo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "RelatedProjectNo", Meta.Columns["RelatedProjectNo"].CharacterMaxLength));
				if(base.SetSystemString("RelatedProjectNo", value))
					OnPropertyChanged("RelatedProjectNo");
			}
		}
		
		/// <summary>
		/// FileName and FilePath are independent columns. Nothing here combines them or checks one
		/// against the other, and each one has its own length limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String FileName
		{
			get
			{
				return base.GetSystemString("FileName");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["FileName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FileName", Meta.Columns["FileName"].CharacterMaxLength));
				if(base.SetSystemString("FileName", value))
					OnPropertyChanged("FileName");
			}
		}
		
		/// <summary>
		/// Key behind the cached ProjectInfo. It is the only setter that touches state beyond its
		/// own column.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				if(base.SetSystemGuid("ProjectID", value))
				{
					// The cached object was read for the old key, so dropping it keeps a
					// ProjectInfo for the previous ProjectID from staying attached after the
					// change.
					this._UpToProjectInfoByProjectID = null;
					// Listeners bound to the related object are told first, then ProjectID itself.
					// Neither notification fires when the assigned value equals the current one.
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged("ProjectID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String FilePath
		{
			get
			{
				return base.GetSystemString("FilePath");
			}
			
			set
			{
				if(value != null && value.Length > Meta.Columns["FilePath"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "FilePath", Meta.Columns["FilePath"].CharacterMaxLength));
				if(base.SetSystemString("FilePath", value))
					OnPropertyChanged("FilePath");
			}
		}
		
		/// <summary>
		/// Timestamp columns are stored as given. Nothing in this class stamps CreatedOn or
		/// ModifiedOn on insert or update, and no order between the two is checked.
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
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Same nullable DateTime pattern as CreatedOn; no range or time-zone rule is applied.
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
					OnPropertyChanged("ModifiedOn");
			}
		}

		/// <summary>
		/// A nullable GUID with no length rule and no cached related object, unlike ProjectID.
		/// Changing it raises only its own notification.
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
				if (base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}

		
		/// <summary>
		/// The user text columns defined by this class run from User5 through User12. Each one has
		/// its own metadata length limit and the same check-then-store setter.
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
				if(value != null && value.Length > Meta.Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", Meta.Columns["User5"].CharacterMaxLength));
				if(base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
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
		
		[DataMember(EmitDefaultValue=false)]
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
		
		[DataMember(EmitDefaultValue=false)]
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
		
		[DataMember(EmitDefaultValue=false)]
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
		/// Same pattern as the other user text columns; the length limit comes from User10's own
		/// metadata entry.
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
				if(value != null && value.Length > Meta.Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", Meta.Columns["User10"].CharacterMaxLength));
				if(base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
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
		
		[DataMember(EmitDefaultValue=false)]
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
		/// First of twelve spare integer columns, UserInt1 to UserInt12. No range check is made
		/// beyond what Int32 itself allows, and null is stored as its own state.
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
					OnPropertyChanged("UserInt1");
			}
		}
		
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
					OnPropertyChanged("UserInt2");
			}
		}
		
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
					OnPropertyChanged("UserInt3");
			}
		}
		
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
					OnPropertyChanged("UserInt4");
			}
		}
		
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
					OnPropertyChanged("UserInt5");
			}
		}
		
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
					OnPropertyChanged("UserInt6");
			}
		}
		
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
					OnPropertyChanged("UserInt7");
			}
		}
		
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
					OnPropertyChanged("UserInt8");
			}
		}
		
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
					OnPropertyChanged("UserInt9");
			}
		}
		
		/// <summary>
		/// Same nullable Int32 pattern as UserInt1.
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
					OnPropertyChanged("UserInt10");
			}
		}
		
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
					OnPropertyChanged("UserInt11");
			}
		}
		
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
					OnPropertyChanged("UserInt12");
			}
		}
		
		/// <summary>
		/// First of twelve nullable flags, UserBool1 to UserBool12. Each flag has three states, so
		/// code that reads one must handle null apart from false.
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
					OnPropertyChanged("UserBool1");
			}
		}
		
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
					OnPropertyChanged("UserBool2");
			}
		}
		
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
					OnPropertyChanged("UserBool3");
			}
		}
		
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
					OnPropertyChanged("UserBool4");
			}
		}
		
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
					OnPropertyChanged("UserBool5");
			}
		}
		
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
					OnPropertyChanged("UserBool6");
			}
		}
		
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
					OnPropertyChanged("UserBool7");
			}
		}
		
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
					OnPropertyChanged("UserBool8");
			}
		}
		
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
					OnPropertyChanged("UserBool9");
			}
		}
		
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
					OnPropertyChanged("UserBool10");
			}
		}
		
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
					OnPropertyChanged("UserBool11");
			}
		}
		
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
					OnPropertyChanged("UserBool12");
			}
		}

		#endregion

		#region String Properties

		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's enumeration order.
		/// The foreach casts every key to string, so a non-string key throws InvalidCastException.
		/// An unknown name throws from SetProperty, and the entries applied before it stay in
		/// place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Assigns a column by property name from a loosely typed value. Known properties take one
		/// of two paths: null or string values go through the str() view, which parses text into
		/// the column's type, and any other value goes through the typed switch. A name that is not
		/// a property but is a column in the loaded data goes to the base SetColumn; anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName looks the name up among the properties declared in the metadata.
			// Columns that are not declared properties fail this test and fall through to the
			// ContainsColumn check.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// The test compares the runtime type name, so only an exact System.String takes
				// this branch. Example: SetProperty("UserInt1", "42") reaches str().UserInt1,
				// which calls Convert.ToInt32 and stores 42. SetProperty("UserInt1", null) stores
				// null through the same path.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
					
						// Every declared property has a case here, so text is accepted for any
						// column type. Parse errors from the str() setters, such as a malformed
						// GUID, reach the caller.
						case "SalesMasterGUID": this.str().SalesMasterGUID = (string)value; break;						
						case "DocType": this.str().DocType = (string)value; break;						
						case "DocNo": this.str().DocNo = (string)value; break;						
						case "Order": this.str().Order = (string)value; break;						
						case "JobNo": this.str().JobNo = (string)value; break;						
						case "ProjectName": this.str().ProjectName = (string)value; break;						
						case "SellToName": this.str().SellToName = (string)value; break;						
						case "RelatedProjectNo": this.str().RelatedProjectNo = (string)value; break;						
						case "FileName": this.str().FileName = (string)value; break;						
						case "ProjectID": this.str().ProjectID = (string)value; break;						
						case "FilePath": this.str().FilePath = (string)value; break;						
						case "CreatedOn": this.str().CreatedOn = (string)value; break;						
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;	
						case "RepGUID": this.str().RepGUID = (string)value; break;				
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
					}
				}
				else
				{
					// Only the non-text columns have cases here: GUIDs, dates, integers and flags.
					// The typed value is passed to the typed property, so its change check
					// applies.
					switch (name)
					{
					
						#region SalesMasterGUID				
							
						case "SalesMasterGUID":								
							
							// The runtime type must be exactly Guid before the unboxing cast to
							// Guid?. Any other boxed type would make that cast throw, so such a
							// value is not assigned.
							if (value == null || value is System.Guid || value.GetType().ToString() == "System.Guid")
								this.SalesMasterGUID = (System.Guid?)value;
							OnPropertyChanged("SalesMasterGUID");								
							break;
						#endregion
						
						#region ProjectID				
							
						case "ProjectID":								
							
							// Going through the ProjectID property, not the base directly, keeps
							// the reset of the cached ProjectInfo that the setter performs.
							if (value == null || value is System.Guid || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Guid?)value;
							OnPropertyChanged("ProjectID");								
							break;
						#endregion
						
						#region CreatedOn				
							
						case "CreatedOn":								
							
							// Only an exact DateTime is accepted; a DateTimeOffset, for example,
							// does not match. Date strings never get here because the branch above
							// already handled them.
							if (value == null || value is System.DateTime || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");								
							break;
						#endregion
						
						#region ModifiedOn				
							
						case "ModifiedOn":								
							
							// Same exact-type rule as CreatedOn, applied to ModifiedOn.
							if (value == null || value is System.DateTime || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");								
							break;

						#endregion

						#region RepGUID				

						case "RepGUID":

							// Same exact-Guid rule as SalesMasterGUID; no cached object depends on
							// RepGUID.
							if (value == null || value is System.Guid || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
						#endregion
						
						#region UserInt1				
							
						case "UserInt1":								
							
							// The test admits Int32 only. A boxed long such as 5L fails it, so the
							// cast to Int32?, which would throw on a mismatched boxed type, is
							// never reached.
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged("UserInt1");								
							break;
						#endregion
						
						#region UserInt2				
							
						case "UserInt2":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged("UserInt2");								
							break;
						#endregion
						
						#region UserInt3				
							
						case "UserInt3":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged("UserInt3");								
							break;
						#endregion
						
						#region UserInt4				
							
						case "UserInt4":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged("UserInt4");								
							break;
						#endregion
						
						#region UserInt5				
							
						case "UserInt5":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged("UserInt5");								
							break;
						#endregion
						
						#region UserInt6				
							
						case "UserInt6":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged("UserInt6");								
							break;
						#endregion
						
						#region UserInt7				
							
						case "UserInt7":								
							
							// Same exact-Int32 rule as UserInt1, for UserInt7.
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged("UserInt7");								
							break;
						#endregion
						
						#region UserInt8				
							
						case "UserInt8":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged("UserInt8");								
							break;
						#endregion
						
						#region UserInt9				
							
						case "UserInt9":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged("UserInt9");								
							break;
						#endregion
						
						#region UserInt10				
							
						case "UserInt10":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged("UserInt10");								
							break;
						#endregion
						
						#region UserInt11				
							
						case "UserInt11":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged("UserInt11");								
							break;
						#endregion
						
						#region UserInt12				
							
						case "UserInt12":								
							
							if (value == null || value is int || value.GetType().ToString() == "System.Int32")
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged("UserInt12");								
							break;
						#endregion
						
						#region UserBool1				
							
						case "UserBool1":								
							
							// Accepts only a boxed bool. Numbers such as 1 or 0 do not match,
							// while the text forms "True" and "False" are handled earlier by the
							// str() branch.
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged("UserBool1");								
							break;
						#endregion
						
						#region UserBool2				
							
						case "UserBool2":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged("UserBool2");								
							break;
						#endregion
						
						#region UserBool3				
							
						case "UserBool3":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged("UserBool3");								
							break;
						#endregion
						
						#region UserBool4				
							
						case "UserBool4":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged("UserBool4");								
							break;
						#endregion
						
						#region UserBool5				
							
						case "UserBool5":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged("UserBool5");								
							break;
						#endregion
						
						#region UserBool6				
							
						case "UserBool6":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged("UserBool6");								
							break;
						#endregion
						
						#region UserBool7				
							
						case "UserBool7":								
							
							// Same exact-Boolean rule as UserBool1, for UserBool7.
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged("UserBool7");								
							break;
						#endregion
						
						#region UserBool8				
							
						case "UserBool8":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged("UserBool8");								
							break;
						#endregion
						
						#region UserBool9				
							
						case "UserBool9":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged("UserBool9");								
							break;
						#endregion
						
						#region UserBool10				
							
						case "UserBool10":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged("UserBool10");								
							break;
						#endregion
						
						#region UserBool11				
							
						case "UserBool11":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged("UserBool11");								
							break;
						#endregion
						
						#region UserBool12				
							
						case "UserBool12":								
							
							if (value == null || value is bool || value.GetType().ToString() == "System.Boolean")
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged("UserBool12");								
							break;
						#endregion
						
						// Reached by a text column given a non-string value, e.g.
						// SetProperty("DocNo", 5). Nothing is assigned and no exception is thrown.
						default:
							break;
					}				
				}
			}
			else if (base.ContainsColumn(name))
				base.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}	
		
		/// <summary>
		/// Returns the single string view for this entity and creates it on the first call. Later
		/// calls share it, and it reads and writes the live entity rather than a snapshot.
		/// </summary>
		public esSalesMasterData.esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esSalesMasterData.esStrings(this);
			}			
			return esstrings;
		}
		#endregion	

		/// <summary>
		/// Calls SalesMasterDataMetadata.Meta() on each access. The text length checks and
		/// SetProperty's property lookup both depend on it.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta {
			get {
				return SalesMasterDataMetadata.Meta();
			}
		}
		
		#region Query Logic

		/// <summary>
		/// Created once per entity and then reused, so criteria added through Query pile up across
		/// calls until Load replaces the instance. InitQuery attaches the load callback and the
		/// connection when the query is created.
		/// </summary>
		public SalesMasterDataQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SalesMasterDataQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(SalesMasterDataQuery query)
		{
			// The field must be set before InitQuery and the Query getter run. Otherwise the
			// getter would build a new empty query and load that one instead.
			this.query = query;
			this.InitQuery(this.query);
			// Returns the query's own load result. The loaded data reaches the entity through the
			// OnQueryLoaded callback that InitQuery attached.
			return this.Query.Load();
		}

		protected void InitQuery(SalesMasterDataQuery query)
		{
			// Every query this entity runs reports back through OnQueryLoaded, including one
			// passed in from outside.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query is kept, and only a query without one inherits
			// the entity's connection. This lets a caller aim one load at a different connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
	
		/// <summary>
		/// Text view over the entity. Each property reads the typed value and formats it, or parses
		/// text and assigns the typed property, so the typed setter's length checks and change
		/// notifications still apply. Null reads back as String.Empty, so a null column and an
		/// empty text column look the same through this view.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only a reference to the entity and keeps no values of its own.
			/// </summary>
			public esStrings(esSalesMasterData entity)
			{
				this.entity = entity;
			}
			public System.String SalesMasterGUID
			{
				get
				{
					// Convert.ToString on a boxed Guid gives the hyphenated form without braces,
					// which the Guid constructor in the setter parses back.
					System.Guid? data = entity.SalesMasterGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the key to null. Any other text must be in a
					// format the Guid constructor accepts; otherwise FormatException is thrown and
					// the entity is left unchanged.
					if (string.IsNullOrEmpty(value))
						entity.SalesMasterGUID = null;
					else
						entity.SalesMasterGUID = new System.Guid(value);
				}
			}
			
			public System.String DocType
			{
				get
				{
					System.String data = entity.DocType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, not "". Writing "" through this view and then
					// reading entity.DocType therefore gives null, while assigning "" directly to
					// entity.DocType keeps "". The value still passes through the DocType length
					// check.
					if (string.IsNullOrEmpty(value))
						entity.DocType = null;
					else
						entity.DocType = System.Convert.ToString(value);
				}
			}
			
			public System.String DocNo
			{
				get
				{
					System.String data = entity.DocNo;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same empty-to-null rule; a value over DocNo's limit throws from the typed
					// setter, so the exception can come from inside this view.
					if (string.IsNullOrEmpty(value))
						entity.DocNo = null;
					else
						entity.DocNo = System.Convert.ToString(value);
				}
			}
			
			public System.String Order
			{
				get
				{
					System.String data = entity.Order;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.Order = null;
					else
						entity.Order = System.Convert.ToString(value);
				}
			}
			
			public System.String JobNo
			{
				get
				{
					System.String data = entity.JobNo;
					// Returns the stored text unchanged when it is set; ToString on a string
					// returns that same string.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.JobNo = null;
					else
						entity.JobNo = System.Convert.ToString(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ProjectName = null;
					else
						entity.ProjectName = System.Convert.ToString(value);
				}
			}
			
			public System.String SellToName
			{
				get
				{
					System.String data = entity.SellToName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.SellToName = null;
					else
						entity.SellToName = System.Convert.ToString(value);
				}
			}
			
			public System.String RelatedProjectNo
			{
				get
				{
					System.String data = entity.RelatedProjectNo;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.RelatedProjectNo = null;
					else
						entity.RelatedProjectNo = System.Convert.ToString(value);
				}
			}
			
			public System.String FileName
			{
				get
				{
					System.String data = entity.FileName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.FileName = null;
					else
						entity.FileName = System.Convert.ToString(value);
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					// Formats the key the same way as SalesMasterGUID.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Assigns through entity.ProjectID, so a text assignment that changes the key
					// also resets the cached ProjectInfo.
					if (string.IsNullOrEmpty(value))
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Guid(value);
				}
			}
			
			public System.String FilePath
			{
				get
				{
					System.String data = entity.FilePath;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.FilePath = null;
					else
						entity.FilePath = System.Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats a DateTime with the current culture's default
					// pattern, so the text can differ between machines with different culture
					// settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, the one the getter
					// formats with. Text read here parses back on the same culture, but the
					// default format drops fractions of a second, so 10:15:30.250 comes back as
					// 10:15:30.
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same culture-dependent parsing as CreatedOn; text that the culture cannot
					// read throws FormatException.
					if (string.IsNullOrEmpty(value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}

			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					// Same text form as the other GUID columns.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Unlike ProjectID, setting RepGUID from text resets nothing else on the
					// entity.
					if (string.IsNullOrEmpty(value))
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null here as well, so the User5 length check in the typed
					// setter only sees non-empty values.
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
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
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Last of the user text converters; it follows the same empty-to-null rule.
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
					// Convert.ToString of an Int32 gives its digits, e.g. 42 reads as "42"; null
					// reads as "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 on text throws FormatException for non-numeric input such as
					// "abc" and OverflowException outside the Int32 range, e.g. "3000000000". The
					// column is left unchanged in both cases.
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same parsing rules as UserInt1; the typed setter notifies only if the parsed
					// number differs from the stored one.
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
					// Flags read back as "True" or "False", the forms that Convert.ToBoolean in
					// the setter accepts.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case, even with
					// white space around it. Text such as "1", "0" or "yes" throws
					// FormatException.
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The last flag converter; empty text clears UserBool12 to null rather than
					// setting false.
					if (string.IsNullOrEmpty(value))
						entity.UserBool12 = null;
					else
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// Assigned only in the constructor, so each view stays bound to the entity that
			/// created it through str().
			/// </summary>
			private esSalesMasterData entity;
		}
	}
}
